/*
 * Defines an otherwise empty form whose constructor only sets its name and caption.
 */
using System;
using System.Windows.Forms;

namespace ManagementSystem
{
    /// <summary>
    /// TEST 類別
    /// </summary>
    public partial class TestForm : Form
    {
        public TestForm()
        {
            this.Name = "TestForm";
            this.Text = "TEST";
        }
    }
}
