using System;
using System.ComponentModel;
using System.Windows.Forms;

using Agilent.Sa.SystemBase;
using Agilent.SA.Application;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Types;
using Agilent.SA.Measurements;

using Keysight.SA.Data;

namespace Agilent.SA.DigitalCATV
{
	/// <summary>
	/// Summary description for ApplicationForm.
	/// </summary>
	class DigitalCATVMainForm : ApplicationFormBase
	{
		private System.ComponentModel.IContainer components;

		public DigitalCATVMainForm()
		{
			InitializeComponent();
		}

		protected override void OnLoad( EventArgs e )
		{	
			base.OnLoad (e);
			// Start runs after base.OnLoad, so the form is fully loaded before the application
			// named "DigitalCATV" starts.
			Start<DigitalCATVApplication>("DigitalCATV");
		}

		/// <summary>
		/// The view is an analyzer-style display bound to the application instance that Start
		/// created.
		/// </summary>
		protected override void CreateView()
		{
			_theAppView = new DigitalCATVAppDisplay(InstrumentStyle.AnalyzerSA, _theApp);
		}
		
		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
     
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "DigitalCATVMainForm";
		}
		#endregion
    
	} // end of class DigitalCATVMainForm
} // end of namespace Agilent.SA.DigitalCATV
