// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Agilent.SA.Application.Controls;
using Agilent.SA.Application.HelpWindow;
using Agilent.SA.Application.SwitchMeasurementBar;
using Agilent.SA.InstInterfaces;
using Agilent.SA.InstrumentStyles;

namespace Agilent.SA.Application
{
    /// <summary>
    /// The window of a mode: one view container per measurement, and the hardkeys.
    /// </summary>
    public class ApplicationView : Form
    {
        protected IApplication _application;
        protected object _currentMeasView;
        private readonly List<IMeasurementViewContainer> m_views = new List<IMeasurementViewContainer>();

        public ApplicationView()
        {
        }

        public ApplicationView(InstrumentStyle theStyle, IApplication theApp)
        {
            _application = theApp;
            PanelBase.DataDictionary = theApp.DataDictionary;
        }

        public IApplication Application
        {
            get { return _application; }
        }

        public IDataDictionary DataDictionary
        {
            get { return _application.DataDictionary; }
        }

        public IMeasurementViewContainer ActiveMeasurementView { get; set; }

        public IList<IMeasurementViewContainer> MeasurementViews
        {
            get { return m_views; }
        }

        public void ModeSetupHardkey()
        {
            PanelBase.CloseAll();
            ProcessModeSetup();
        }

        public void InputOutputHardkey()
        {
            PanelBase.CloseAll();
            PanelBase.SetContext(new SoftPanelActivationInfo(typeof(IOPanelInfo)));
        }

        protected virtual void ProcessModeSetup()
        {
        }

        protected void AddView(IMeasurement measurement, Type viewType)
        {
            AddView(measurement, viewType, new object[] { measurement });
        }

        protected void AddView(IMeasurement measurement, Type viewType, object[] args)
        {
            var view = (IMeasurementViewContainer)Activator.CreateInstance(viewType, args);
            m_views.Add(view);
            if (measurement == _application.CurrentMeasurement)
            {
                _currentMeasView = view;
            }
        }
    }
}
