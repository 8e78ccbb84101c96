using System;


using Agilent.Sa.SystemBase;



namespace Agilent.SA.DigitalCATV

{
	/// <summary>

	/// Summary description for ApplicationMain.

	/// </summary>

	class DigitalCATVApplicationMain : ApplicationMainBase

	{

		/// <summary>
		/// Windows Forms needs a single-threaded apartment on the UI thread; DoMain pairs this
		/// entry type with DigitalCATVMainForm.
		/// </summary>
		[STAThread]

		static void Main(string[] args)

		{

			ApplicationMainBase.DoMain<DigitalCATVApplicationMain, DigitalCATVMainForm>(args);

		}

	} // end of class DigitalCATVApplicationMain

} // end of namespace Agilent.SA.DigitalCATV
