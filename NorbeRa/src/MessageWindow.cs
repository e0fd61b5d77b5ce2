/*
 * A Form whose constructor stores the current thread's SynchronizationContext in
 * multiExcel.parentContext, so it must be built on the thread that other threads need to Post back
 * to; WndProc passes every message to the base form unchanged.
 */
using System.Threading;
using System.Windows.Forms;

namespace NorbeRa
{
    public class MessageWindow : Form
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "MessageWindow";
        }

        public MessageWindow()
        {
            InitializeComponent();
            //Store the SynchronizationContext for the UI thread, 
            //so it's possible to Post messages back to that thread.
            multiExcel.parentContext = SynchronizationContext.Current;
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }
    }
}
