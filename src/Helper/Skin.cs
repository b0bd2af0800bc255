/*
 * Declares the SkinColor enumeration nested inside the Skin class.
 */
namespace MiniAlert.Helper
{
    public class Skin
    {
        #region 皮肤
        public enum SkinColor
        {
            /// <summary>
            /// Zero, so default(SkinColor) is this member.
            /// </summary>
            默认 = 0,
            蓝色 = 1,
            绿色 = 2
        }

        #endregion
    }
}
