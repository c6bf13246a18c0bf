// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using System;
using System.Linq;
using Keysight.Ccl.Api.UI.Scpi;
using Keysight.Ccl.Api.UI.UIAdapters;

namespace Keysight.Ccl.Api.UI
{
    /// <summary>
    /// Runs its delegate when executed.
    /// </summary>
    public class ImmediateAction
    {
        public Delegate ImmediateDelegate { get; set; }

        public void Execute()
        {
            if (ImmediateDelegate != null)
            {
                ImmediateDelegate.DynamicInvoke();
            }
        }
    }

    /// <summary>
    /// Calls its handler with the values of its input elements.
    /// </summary>
    public class CommandUIAction
    {
        private readonly Delegate m_handler;
        private readonly DataElement[] m_inputs;

        public CommandUIAction(Delegate handler, IScpiSetting setting, DataElement[] inputs)
        {
            m_handler = handler;
            m_inputs = inputs;
        }

        public void Execute()
        {
            m_handler.DynamicInvoke(m_inputs.Select(input => input.Value).ToArray());
        }
    }

    /// <summary>
    /// Calls its handler with the values of its input elements and keeps the answer in its output.
    /// </summary>
    public class QueryUIAction
    {
        private readonly Delegate m_handler;
        private readonly DataElement m_output;
        private readonly DataElement[] m_inputs;

        public QueryUIAction(Delegate handler, DataElement output, DataElement[] inputs)
        {
            m_handler = handler;
            m_output = output;
            m_inputs = inputs;
        }

        public void Execute()
        {
            m_output.Value = m_handler.DynamicInvoke(m_inputs.Select(input => input.Value).ToArray());
        }
    }
}
