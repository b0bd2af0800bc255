using System;
using System.IO;
using MiniAlert.Helper;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MiniAlert.Tests
{
    /// <summary>
    /// Points the program's data folder at a temporary one, never the user's.
    /// </summary>
    public static class TestData
    {
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "MiniAlert.Tests." + Guid.NewGuid().ToString("N"));

        static TestData()
        {
            Directory.CreateDirectory(Root);
            XmlConfigBase.DataRootPath = Root;
        }

        public static void Use()
        {
        }
    }
}
