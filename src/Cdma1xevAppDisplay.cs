using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Agilent.SA.FrameworkCore;
using Agilent.SA.AppCommon.DataAccess;
using Agilent.SA.AppCommon.HistoryRestore;

using Agilent.SA.InstInterfaces;
using Agilent.SA.Measurements;
using Agilent.SA.Measurements.Cdp1xEvdo;
using Agilent.SA.AppCommon.SoftPanelContainer;
using Agilent.SA.AppCommon;
using Agilent.SA.Measurements.RlCdp1xEvdo;
using Agilent.SA.Types;
using Agilent.SA.Types.AppDataDict;
using Agilent.SA.Data;
using Agilent.SA.Data.DataAccess;
using Agilent.SA.InstrumentStyles;
using Agilent.SA.Application;
using Agilent.SA.Application.Controls;
using Agilent.SA.Application.SwitchMeasurementBar;
using Agilent.SA.Application.ResourceCatalog;
using Agilent.SA.Application.Measurement;
using Agilent.SA.Application.Parameter;
using Agilent.SA.Application.HelpWindow;
using Keysight.SA.Data;

namespace Agilent.SA.Application.CDMA1XEVDO
{
	//-------------------------------------------------------
	/// <summary>
	/// Consumer display for the Cdma1xev Standard application
	/// </summary>
	public class Cdma1xevAppDisplay : ApplicationView
	{
		private System.ComponentModel.Container components = null;

		private Measurements.SoappExportPanel m_soappExportPanel;
        private Measurements.SoappImportPanel m_soappImportPanel;
        private Measurements.DataSourcePanel m_dataSourcePanel;

		//=======================================================
		#region Constructors

		public Cdma1xevAppDisplay()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Initializes a new instance of the Cdma1xevAppDisplay class.
		/// </summary>
		public Cdma1xevAppDisplay(InstrumentStyle theStyle, Agilent.SA.Application.IApplication theApp) : 
			base(theStyle, theApp)
		{
			// Required for Windows Form Designer support
			InitializeComponent();

            // add Save/Recall soapp user control
            AddSaveRecallStuff();
		
            // create measurement display
            CreateMeasurementDisplay();

			// Process the data source during app startup...
            InitializeDataSource(theApp);

            // Set the UI for certain soft panels once they are created
            PanelBase.PanelInfoCreated += new SoftPanelContainer.CreatePanelInfoEventHandler(OnPanelCreated);

			//add help ID
			SetupHelpId();
		}
        #endregion

        /// <summary>
        /// Runs after CreateMeasurementDisplay in the constructor. The panel is stored because
        /// SetupIOPanelInfo hands it to the data source key, and SetupHelpId sets its help
        /// contexts, so both need it non-null.
        /// </summary>
        private void InitializeDataSource(Agilent.SA.Application.IApplication theApp)
        {
            // create a new data source panel
            m_dataSourcePanel = new Agilent.SA.Measurements.DataSourcePanel(theApp, this.DataDictionary);
        }

        /// <summary>
        /// Must run before SetupHelpId, which reads the capture buffer and result buttons of both
        /// panels; if this step were skipped or moved later, those reads would throw on a null
        /// field.
        /// </summary>
        private void AddSaveRecallStuff()
        {
            // First the export panel
            ISaveRecallUI saveRecall = (ISaveRecallUI)InstrumentServiceProvider.GetService<ISaveRecallService>();
            m_soappExportPanel = new SoappExportPanel(this.DataDictionary, Application);
            // Registration is keyed by the application name, so export and import panels for this
            // mode are kept apart from those of other modes using the same save/recall service.
            saveRecall.Register(SaveRecallPanelType.Export, this._application.Name, m_soappExportPanel);

            // Now the import panel
            m_soappImportPanel = new SoappImportPanel(this.DataDictionary, Application);
            saveRecall.Register(SaveRecallPanelType.Import, this._application.Name, m_soappImportPanel);
        }


        #region Dispose

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				PanelBase.PanelInfoCreated -= new SoftPanelContainer.CreatePanelInfoEventHandler(OnPanelCreated);
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion Dispose
        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Name = "Cdma1xevAppDisplay";
            this.Text = "Form1";
        }
		#endregion

		#region Public and protected methods

        // Set the UI for certain soft panels once they are created
        // In this case we need to set text in the Inputs button on the 
        // Data Source panel based on the data source selection
        private void OnPanelCreated(object sender, PanelInfoCreatedEventArgs ea)
        {
            // The handler is attached to the static PanelBase.PanelInfoCreated event, so it sees
            // the creation of every soft panel, not only this mode's; anything that is not an
            // IOPanelInfo is ignored.
            if (ea == null) return;

            // Set the IO Panel Info
            IOPanelInfo panelInfo = ea.SoftPanelInfo as IOPanelInfo;
            if( panelInfo != null)
            {
                SetupIOPanelInfo(panelInfo);
            }
        }

        // Called when the data source soft panel is about to be created
        private void SetupIOPanelInfo(IOPanelInfo info)
        {
            // Make sure the soft key being asked for is the data source button
            // and that its a branch key
            IBranchSoftKeyInfo key = info.GetSoftKeyInfo( "_dataSourceBtn" ) as IBranchSoftKeyInfo;

            // Only a branch key can carry a BranchContext; a missing key or one of another kind
            // leaves the panel as it was.
            if( key != null )
            {
                // Get the current option value so we can set the partial text
                // to reflect the change
                IEnumParameter param = DataDictionary["DataSource"] as IEnumParameter;

                // The supplemental text follows the DataSource parameter each time the panel info
                // is built. Only Inputs_IQ_Int16 shows "Inputs"; every other value shows "Capture
                // Buffer". The cast assumes the parameter is present in the data dictionary.
                if((DataSourceSoapp)param.Value == DataSourceSoapp.Inputs_IQ_Int16)
                {
                    key.SupplementalText = "Inputs";
                }
                else
                {
                    key.SupplementalText = "Capture Buffer";
                }

                // Turn it on
                key.Visible = true;

                // Set the panel that gets activated when the key is pressed
                key.BranchContext = new SoftPanelActivationInfo(m_dataSourcePanel);
            }
        }
        /// <summary>
        /// initialize helpID for each softpanel 
        /// </summary>
        private void SetupHelpId()
        {
            // These are help topic ids. Each button or panel maps to a fixed topic, and each id
            // has to match an entry in the help content.
            m_soappExportPanel.CaptureBufferBtn.HelpContext = 28127;
            m_soappExportPanel.MeasResultBtn.HelpContext = 28126;
            m_soappImportPanel.CaptureBufferBtn.HelpContext = 28125;
            m_dataSourcePanel.HelpContext = 3095;
            m_dataSourcePanel.InputsButton.HelpContext = 3096;
            m_dataSourcePanel.CaptureBufferButton.HelpContext = 3097;
            m_dataSourcePanel.CurrentMeasToCaptureBufferButton.HelpContext = 3099;

        }
        #endregion Public and protected methods

        #region Private methods

        //-------------------------------------------------------
        // Create the set of measurements for the application
        private void CreateMeasurementDisplay()
		{
			// When there is no application, no views are added and no active view is set.
			IApplication currentApp = this.Application;

			// must have an application
			if (currentApp != null)
			{
				// Each measurement is looked up by its short name, and a view is added only when
				// the application offers it, so a name it lacks is skipped quietly. The order of
				// the calls below sets the order in which the views are added.
				IMeasurement measurement;

				measurement = currentApp.GetMeasurement("MON");
				if (measurement != null)
				{
					AddView(measurement, 
						typeof(Agilent.SA.Measurements.MonitorSpectrum.Cdma1xevMonitorSpecViewContainer));
				}

				measurement = currentApp.GetMeasurement("ACP");
				if (measurement != null)
				{
					AddView(measurement, 
						typeof(Agilent.SA.Measurements.Acpr.AcprViewContainer));
				}

				measurement = currentApp.GetMeasurement("PST");
				if (measurement != null)
				{
					AddView(measurement, 
						typeof(Agilent.SA.Measurements.Ccdf.CcdfViewContainer));
				}

				// add SEM..
				measurement = currentApp.GetMeasurement("SEM");
				if (measurement != null)
				{
					// SEM takes explicit constructor arguments that include the mode, so the
					// shared SEM view can act for 1xEV-DO; the other views are added without
					// arguments.
					AddView(measurement, 
						typeof(Agilent.SA.Measurements.Sem.SemMeasurementViewContainer),
						new object[] { measurement, this, MeasMode.Cdma1xev });
				}

				// add SPUR
				measurement = currentApp.GetMeasurement("SPUR");
				if (measurement != null)
				{
					AddView(measurement, 
						typeof(Agilent.SA.Measurements.SpuriousEmission.SpuriousEmissionViewContainer));
				}

				// add OBW
				measurement = currentApp.GetMeasurement("OBW");
				if (measurement != null)
				{
					AddView(measurement, 
						typeof(Agilent.SA.Measurements.OccupiedBW.ObwViewContainer));
				}

				// add BTS ChanPwr
				measurement = currentApp.GetMeasurement("CHP");
				if (measurement != null)
				{
					AddView(measurement, 
						typeof(Agilent.SA.Measurements.ChannelPower.Cdma1xevChpViewContainer));
				}

				// add QPSK EVM
				measurement = currentApp.GetMeasurement("QPSKEVM");
				if (measurement != null)
				{
					AddView(measurement, 
						typeof(Agilent.SA.Measurements.QpskEvm.QpskEvmViewContainer));
				}

				// add Waveform
				measurement = currentApp.GetMeasurement("WAV");
				if (measurement != null)
				{
					AddView(measurement, 
						typeof(Agilent.SA.Measurements.Waveform.Cdma1xevWaveformViewContainer));
				}

				// add CDP
				measurement = currentApp.GetMeasurement("CDP");
				if (measurement != null)
				{
					AddView(measurement, 
						typeof(Agilent.SA.Measurements.Cdp1xEvdo.Cdp1xEvdoViewContainer));
				}

				// add RLCDP
				measurement = currentApp.GetMeasurement("RLCDP");
				if (measurement != null)
				{
					AddView(measurement, 
						typeof(Agilent.SA.Measurements.Cdp1xEvdo.CdpRL1xEvdoViewContainer));
				}

				// add RHO
				measurement = currentApp.GetMeasurement("RHO");
				if (measurement != null)
				{
					AddView(measurement, 
						typeof(Agilent.SA.Measurements.RhoCdma1xev.RhoCdma1xevViewContainer));
				}

				// add TRHO
				measurement = currentApp.GetMeasurement("TRHO");
				if (measurement != null)
				{
					AddView(measurement, 
						typeof(Agilent.SA.Measurements.RLRhoCdma1xev.RLRhoCdma1xevViewContainer));
				}

				// add PvT
				measurement = currentApp.GetMeasurement("PVT");
				if (measurement != null)
				{
					// PvT is built with the measurement and this display as its arguments, without
					// a mode.
					AddView(measurement, 
						typeof(Agilent.SA.Measurements.PvT1xev.PvTViewContainer),
						new object[] { measurement, this });
				}

				// _currentMeasView is filled in by the base class; after all views are in place it
				// becomes the active view, and if no view was made the active view is left
				// unchanged.
				if (_currentMeasView != null)
				{
					this.ActiveMeasurementView = _currentMeasView as IMeasurementViewContainer;
				}
			}
		}			


        //-------------------------------------------------------
		// The standard mode setup panel has the Measurements box with user buttons to 
		// Change, etc. Everyone has one of these, so we might as well use it
		protected override void ProcessModeSetup()
		{
			// The mode setup panel opens in the context of the measurement that is current when
			// the request is made.
			PanelBase.SetContext(new SoftPanelActivationInfo(typeof(CDMA1XEVDO_Mode_ModeSetup_PanelInfo), Application.CurrentMeasurement));
		}
        #endregion Private methods
	}

} // Agilent.SA.Application.CDMA1XEVDO
