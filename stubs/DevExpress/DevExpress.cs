// Stand-in for DevExpress WinForms, which no registry here serves: only the members that BradeVex calls, each
// doing its work with plain Windows Forms.
namespace DevExpress.XtraEditors
{
    using System.Windows.Forms;

    public class XtraForm : Form { }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);
    }
}

namespace DevExpress.XtraWaitForm
{
    public class WaitForm : System.Windows.Forms.Form
    {
        public virtual void SetCaption(string caption) { }
        public virtual void SetDescription(string description) { }
    }
}

namespace DevExpress.XtraSplashScreen
{
    using System;
    using System.Windows.Forms;
    using DevExpress.XtraWaitForm;

    public class SplashScreenManager
    {
        private WaitForm form;

        public static SplashScreenManager Default { get; private set; }

        /// <summary>
        /// useFadeIn and useFadeOut are ignored here, and the form is shown on the calling thread;
        /// DevExpress instead runs the wait form in a thread of its own, with fading.
        /// </summary>
        public static void ShowForm(Form parentForm, Type waitFormType, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened)
        {
            if (Default == null)
            {
                Default = new SplashScreenManager { form = (WaitForm)Activator.CreateInstance(waitFormType) };
                Default.form.StartPosition = FormStartPosition.CenterParent;
                Default.form.Show(parentForm);
                Default.form.Refresh();
            }
            else if (throwExceptionIfAlreadyOpened) throw new InvalidOperationException("The wait form is already open.");
        }

        public void SetWaitFormDescription(string text)
        {
            form.SetDescription(text);
            form.Refresh();
        }

        public static void CloseForm(bool throwExceptionIfAlreadyClosed)
        {
            if (Default != null) Default.form.Close();
            else if (throwExceptionIfAlreadyClosed) throw new InvalidOperationException("The wait form is not open.");
            Default = null;
        }
    }
}
