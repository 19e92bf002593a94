using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ElnoNoIvLOG.Contract;
using GarbeRa;
using GarbeRa.Component;
using Xunit;

namespace ZenraVo.Tests
{
    public class GarbeRaTests
    {
        class RecordingLog : ILogService
        {
            public List<string> Lines = new List<string>();
            public void Write(LogLevel pLevel, string pMessage, object pSender) { Lines.Add(pLevel + ":" + pMessage); }
            public void Write(LogLevel pLevel, string pMessage, Exception pException, object pSender, string pSource, string pTargetSite, string pData) { Lines.Add(pLevel + ":" + pMessage); }
        }

        /// <summary>Runs Handle on a UI thread and closes (and records) every dialog it opens.</summary>
        static List<string> HandleAndCloseDialogs(Exception ex)
        {
            var shown = new List<string>();
            var before = new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms));
            var t = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
                        if (!before.Contains(f)) { shown.Add(f.Text); f.Close(); }
                };
                timer.Start();
                new GarbeRaHandler().Handle(ex);
                timer.Stop();
            });
            t.SetApartmentState(ApartmentState.STA);
            // Mono's WinForms context posts every BackgroundWorker's completion to the thread that
            // first touches it: that is the tests' thread, not this one, which ends with the job.
            _ = WindowsFormsSynchronizationContext.AutoInstall;
            t.Start();
            Assert.True(t.Join(20000), "Handle did not return");
            return shown;
        }

        [Fact]
        public void Handle_LogsInformationWithoutDialog_AndShowsErrors()
        {
            var log = new RecordingLog();
            GarbeRaLogging.LogService = log;
            try
            {
                Assert.Empty(HandleAndCloseDialogs(new GarbeRa.GarbeRa("nur info", GarbeRaLevel.INFORM)));
                Assert.Equal("Info:nur info", log.Lines[0]);

                // A plain exception counts as an error: logged and shown.
                Assert.Single(HandleAndCloseDialogs(new InvalidOperationException("kaputt")));
                Assert.Equal("Error:kaputt", log.Lines[1]);

                HandleAndCloseDialogs(new GarbeRa.GarbeRa("aus", GarbeRaLevel.Schwerer_Fehler));
                Assert.Equal("Fatal:aus", log.Lines[2]);
            }
            finally { GarbeRaLogging.LogService = null; }
        }
    }
}
