/*
 * Shows reminder and confirmation dialogs and waits for the answer. Each dialog runs through a
 * delegate's BeginInvoke, and the caller blocks until the dialog closes. ShowAlert can start the
 * event or rest sound named in Settings, shows the dialog and then stops the sound. A Retry answer
 * starts a background STA thread that sleeps for the dialog's WaitTime and shows the same message
 * again, which repeats the cycle. Any other answer ends the cycle, and for rest reminders it
 * stamps AlertRest.LastRestTime.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using MiniAlert.Helper;

namespace MiniAlert
{
    public class AlertBase
    {
        /// <summary>
        /// Matches AsyncAlert so it can run through BeginInvoke; the out parameter carries the
        /// snooze delay in milliseconds once EndInvoke is called.
        /// </summary>
        private delegate DialogResult AsyncAlertCaller(AlertType type, string message, out int waitTime);

        private delegate DialogResult AsyncConfirmCaller(AlertRest.ShutdownType type);

        /// <summary>
        /// Blocks until the Confirm dialog for the given shutdown type closes, then returns the
        /// button the user chose.
        /// </summary>
        protected DialogResult ShowConfirm(AlertRest.ShutdownType type)
        {
            AsyncConfirmCaller caller = OpenConfirm;
            IAsyncResult result = caller.BeginInvoke(type, null, null);
            result.AsyncWaitHandle.WaitOne();  // 等待异步执行结束
            DialogResult dr = caller.EndInvoke(result);
            result.AsyncWaitHandle.Close();

            return dr;
        }

        private DialogResult OpenConfirm(AlertRest.ShutdownType type)
        {
            Confirm confirm = new Confirm(type);
            return confirm.ShowDialog();
        }

        /// <summary>
        /// 提醒
        /// </summary>
        /// <param name="type">提醒类型</param>
        /// <param name="message">提醒内容</param>
        /// <param name="playSound">是否播放声音</param>
        protected void ShowAlert(AlertType type, string message, bool playSound = false)
        {
            Alert alert = new Alert(type, message);
            OpenAlert(type, alert, playSound);
        }

        /// <summary>
        /// Only alert.Message is read here; the dialog actually shown is a fresh Alert built inside
        /// AsyncAlert.
        /// </summary>
        private void OpenAlert(AlertType type, Alert alert, bool playSound)
        {
            if (playSound)
            {
                // 提醒事件
                if (type == AlertType.Event)
                {
                    SoundHelper.Play(Settings.Instance.EventSound);
                }
                else // 提醒休息
                {
                    SoundHelper.Play(Settings.Instance.RestSound);
                }
            }

            AsyncAlertCaller caller = AsyncAlert;
            IAsyncResult result = caller.BeginInvoke(type, alert.Message, out var waitTime, null, null);
            result.AsyncWaitHandle.WaitOne();  // 等待异步执行结束
            // EndInvoke fills waitTime with the delay the closed dialog reported, replacing the
            // value from the BeginInvoke call.
            DialogResult dr = caller.EndInvoke(out waitTime, result);
            result.AsyncWaitHandle.Close();

            if (playSound)
            {
                // 提醒事件
                if (type == AlertType.Event)
                {
                    SoundHelper.Stop(Settings.Instance.EventSound);
                }
                else  // 提醒休息
                {
                    SoundHelper.Stop(Settings.Instance.RestSound);
                }
            }

            // Retry shows the same alert again from a new background thread, so this call returns
            // at once. For example, a WaitTime of 300000 shows it again after five minutes, and
            // each further Retry repeats this.
            if (dr == DialogResult.Retry)
            {
                StartBackgroundThread(() =>
                {
                    Thread.Sleep(waitTime);

                    Alert al = new Alert(type, alert.Message);
                    OpenAlert(type, al, playSound);
                });
            }
            else
            {
                if (type == AlertType.Rest)
                {
                    AlertRest.LastRestTime = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Starts an STA background thread, which can show WinForms dialogs and does not keep the
        /// process alive.
        /// </summary>
        protected static void StartBackgroundThread(ThreadStart start)
        {
            Thread thread = new Thread(start);
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        private DialogResult AsyncAlert(AlertType type, string message, out int waitTime)
        {
            Alert alert = new Alert(type, message);

            var dr = alert.ShowDialog();
            waitTime = alert.WaitTime;
            return dr;
        }
    }
}
