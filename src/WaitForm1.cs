/*
 * A wait form whose caption and description setters hand the text to the WaitForm base and also
 * put it into its own two labels.
 */
namespace BradeVex
{
    using DevExpress.XtraWaitForm;

    public partial class WaitForm1 : WaitForm
    {
        public WaitForm1()
        {
            InitializeComponent();
        }

        public override void SetCaption(string caption)
        {
            base.SetCaption(caption);
            labelCaption.Text = caption;
        }

        public override void SetDescription(string description)
        {
            base.SetDescription(description);
            labelDescription.Text = description;
        }
    }
}
