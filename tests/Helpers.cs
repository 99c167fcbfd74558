using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OblaDex.Tool.SAppli_Compile_Supporter;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OblaDex.Tool.SAppli_Compile_Supporter.Tests
{
    /// <summary>
    /// Each test gets its own settings folder (Mono's ApplicationData is XDG_CONFIG_HOME) and an
    /// empty project folder; the forms' private handlers and fields are reached by reflection.
    /// </summary>
    public abstract class Helpers : IDisposable
    {
        protected readonly string sFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        protected Helpers()
        {
            Directory.CreateDirectory(sFolder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(sFolder, "config"));
        }

        public virtual void Dispose()
        {
            SWFiler.FileDelete(sFolder, bDeleteAccept: true);
        }

        protected static string SettingsFile
        {
            get { return Path.Combine(SWFiler.GetApplicationDataPath(), Path.GetFileNameWithoutExtension(Application.ExecutablePath)) + ".xml"; }
        }

        protected static object Call(object target, string sMethod, params object[] args)
        {
            return target.GetType().GetMethod(sMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        protected static T Field<T>(object target, string sField)
        {
            return (T)target.GetType().GetField(sField, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>
        /// Runs modal, which shows a dialog, and while it waits runs each step in turn from a
        /// timer, as a user would act on the dialog that is open.
        /// </summary>
        protected static void WithSteps(Action modal, params Action[] steps)
        {
            int i = 0;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                timer.Stop();
                if (i < steps.Length)
                {
                    steps[i++]();
                    timer.Start();
                }
            };
            timer.Start();
            modal();
            timer.Dispose();
        }

        protected static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        protected static void Click(Form form, string sButton)
        {
            Field<Button>(form, sButton).PerformClick();
        }

        /// <summary>
        /// Runs action, closing the first message box it shows; returns that box's text.
        /// </summary>
        protected static string WithMessageBox(Action action)
        {
            string sText = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType().Name != "MessageBoxForm") continue;
                    sText = Field<string>(form, "msgbox_text");
                    timer.Stop();
                    form.Close();
                    return;
                }
            };
            timer.Start();
            action();
            timer.Dispose();
            return sText;
        }
    }
}
