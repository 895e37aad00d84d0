/*
 * Shows the product name and version read from this assembly's metadata, filled in when the form
 * loads; the single OK button closes it.
 */
using System;
using System.Reflection;
using Common.View;

namespace Framework.View
{
    /// <summary>
    /// 关于: the program's name and version, read from this assembly.
    /// </summary>
    public partial class FormAbout : VMS_Form
    {
        public FormAbout()
        {
            InitializeComponent();
            AcceptButton = btnOK;
            // The same button serves as both accept and cancel, so Enter and Esc each close the
            // dialog.
            CancelButton = btnOK;
        }

        private void FormAbout_Load(object sender, EventArgs e)
        {
            this.Lang_Changing(null, null);
            Assembly asm = typeof(FormAbout).Assembly;
            AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyProductAttribute));
            // A missing or empty product attribute falls back to the assembly's simple name, so
            // the label is never left blank.
            lblProductName.Text = product != null && product.Product != string.Empty ? product.Product : asm.GetName().Name;
            lblVersionNum.Text = asm.GetName().Version.ToString();
        }
    }
}
