/*
 * Registers four of the application's data objects in the data dictionary and binds delegates to
 * the immediate actions that run them. It also creates and registers the periodic timer offset
 * reset action and points the preselector centre action at a CommonPreselectorCenter. AdjustGate
 * runs last, once every entry and delegate is in place.
 */
using System;
using Agilent.SA.Application.ApplicationHelper;
using Keysight.Ccl.Api.UI;
using Keysight.SA.Data;

namespace Agilent.SA.Application.CDMA1XEVDO
{
    public partial class Cdma1xevApplication
    {
        /// <summary>
        /// Joins the data objects that InitializeDataObjects makes to the data dictionary and to
        /// the actions that run them.
        /// </summary>
        private void InitializeDataObjectByMode()
        {
            // Each object is stored under its own Key, so each key must already be set.
            DataDictionary.Add(m_dataSource.Key, m_dataSource);
            DataDictionary.Add(m_isCaptureBufferValid.Key, m_isCaptureBufferValid);
            DataDictionary.Add(m_extGainValueSelect.Key, m_extGainValueSelect);
            DataDictionary.Add(m_optAttenMinClip.Key, m_optAttenMinClip);

            m_currentMeasToCaptureBuffer.ImmediateDelegate =
                new DoCurrentMeasToCaptureBufferDelegate(DoCurrentMeasToCaptureBuffer);

            // Looked up by key as a time parameter and kept in a field.
            m_periodicTimerOffsetMUISave = DataDictionary.SafeGet<ITimeParameter>("Periodic Timer Offset");
            m_periodicTimerTriggerOffsetReset = new ImmediateAction();
            m_periodicTimerTriggerOffsetReset.ImmediateDelegate =
                new PeriodicTimerTrigDelayResetImmDel(DoPeriodicTrigOffsetReset);
            // Registered under a fixed key, so the example host can run it with "run Periodic
            // Timer Trigger Offset Reset".
            DataDictionary.Add("Periodic Timer Trigger Offset Reset", m_periodicTimerTriggerOffsetReset);

            m_commonPreselCenter = new CommonPreselectorCenter(this);
            // The action calls Center on the helper that was built from this application.
            m_preselectorCenter.ImmediateDelegate = new Action(m_commonPreselCenter.Center);

            AdjustGate();
        }
    }
}
