// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Agilent.SA.InstInterfaces;
using Keysight.Ccl.Api.UI.UIAdapters;

namespace Keysight.Ccl.Api.UI.Scpi
{
    public interface IScpiSetting
    {
    }

    public static class ScpiStrings
    {
        public const string SensPowRfPcen = "[:SENSe]:POWer[:RF]:PCENter";
    }

    public class ScpiException : Exception
    {
        public ScpiException(string error) : base(error)
        {
        }
    }

    /// <summary>
    /// One argument of a command or one answer of a query, held in its data element.
    /// </summary>
    public class ScpiParameter
    {
        public ScpiParameter(DataElement dataElement)
        {
            DataElement = dataElement;
        }

        public DataElement DataElement { get; private set; }
        public bool IsOptional { get; set; }

        /// <summary>
        /// Reads a SCPI argument as a value of the given type: an enum by member name, a boolean
        /// as ON, OFF, 1 or 0, else a number.
        /// </summary>
        public static object ParseValue(string text, Type type)
        {
            if (type.IsEnum)
            {
                var name = Enum.GetNames(type).FirstOrDefault(n => string.Equals(n, text, StringComparison.OrdinalIgnoreCase));
                if (name != null)
                {
                    return Enum.Parse(type, name);
                }
            }
            else if (type == typeof(bool))
            {
                switch (text.ToUpperInvariant())
                {
                    case "ON":
                    case "1":
                        return true;
                    case "OFF":
                    case "0":
                        return false;
                }
            }
            else
            {
                // SCPI numeric data may also carry a unit suffix such as MHZ, or be one of the
                // keywords MINimum, MAXimum or DEFault. This stub reads only a plain
                // invariant-culture number, and anything else falls through to error -224.
                double number;
                if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                {
                    return Convert.ChangeType(number, type, CultureInfo.InvariantCulture);
                }
            }
            throw new ScpiException("-224,\"Illegal parameter value\"");
        }

        public void Parse(string text)
        {
            DataElement.Value = ParseValue(text, DataElement.Value.GetType());
        }

        public string Format()
        {
            var value = DataElement.Value;
            if (value is bool)
            {
                return (bool)value ? "1" : "0";
            }
            var formattable = value as IFormattable;
            return formattable != null && !(value is Enum) ? formattable.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
        }
    }

    public class EnumParameter : ScpiParameter
    {
        public EnumParameter(EnumDataElement dataElement) : base(dataElement)
        {
        }
    }

    public class ScpiCommand
    {
        private readonly ScpiParameter[] m_parameters;
        private readonly CommandUIAction m_action;

        public ScpiCommand(ScpiParameter[] parameters, CommandUIAction action)
        {
            m_parameters = parameters;
            m_action = action;
        }

        public void Execute(string[] arguments)
        {
            ScpiQuery.ParseArguments(m_parameters, arguments);
            m_action.Execute();
        }
    }

    public class ScpiQuery
    {
        private readonly ScpiParameter[] m_inputs;
        private readonly QueryUIAction m_action;
        private readonly ScpiParameter[] m_outputs;

        public ScpiQuery(ScpiParameter[] inputs, QueryUIAction action, ScpiParameter[] outputs)
        {
            m_inputs = inputs;
            m_action = action;
            m_outputs = outputs;
        }

        internal static void ParseArguments(ScpiParameter[] parameters, string[] arguments)
        {
            if (arguments.Length < parameters.Count(p => !p.IsOptional))
            {
                throw new ScpiException("-109,\"Missing parameter\"");
            }
            if (arguments.Length > parameters.Length)
            {
                throw new ScpiException("-108,\"Parameter not allowed\"");
            }
            for (var i = 0; i < arguments.Length; i++)
            {
                parameters[i].Parse(arguments[i]);
            }
        }

        public string Execute(string[] arguments)
        {
            ParseArguments(m_inputs, arguments);
            m_action.Execute();
            return string.Join(",", m_outputs.Select(output => output.Format()));
        }
    }

    /// <summary>
    /// A node of the SCPI tree: a mnemonic such as "STYPe" (long form STYPE, short form STYP), or
    /// "[:SENSe]" when it may be left out.
    /// </summary>
    public class ScpiNode
    {
        private static readonly Regex s_segments = new Regex(@"\[:?[^\]]+\]|:?[^:\[]+");
        private readonly List<ScpiNode> m_children = new List<ScpiNode>();

        public ScpiNode(string name) : this(name, null, null)
        {
        }

        public ScpiNode(string name, ScpiCommand command, ScpiQuery query)
        {
            Optional = name.StartsWith("[");
            Mnemonic = name.Trim('[', ']', ':');
            Command = command;
            Query = query;
        }

        public string Mnemonic { get; private set; }
        public bool Optional { get; private set; }
        public ScpiCommand Command { get; set; }
        public ScpiQuery Query { get; set; }

        public IList<ScpiNode> Children
        {
            get { return m_children; }
        }

        public void AddChild(ScpiNode child)
        {
            m_children.Add(child);
        }

        public bool Matches(string token)
        {
            var shortForm = new string(Mnemonic.Where(c => !char.IsLower(c)).ToArray());
            return string.Equals(token, Mnemonic, StringComparison.OrdinalIgnoreCase)
                || string.Equals(token, shortForm, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Walks a path such as "[:SENSe]:FEED:DATA", making the nodes that are missing.
        /// </summary>
        public ScpiNode FindOrCreate(string path)
        {
            var node = this;
            foreach (Match segment in s_segments.Matches(path))
            {
                var mnemonic = segment.Value.Trim('[', ']', ':');
                var child = node.m_children.FirstOrDefault(c => string.Equals(c.Mnemonic, mnemonic, StringComparison.OrdinalIgnoreCase));
                if (child == null)
                {
                    child = new ScpiNode(segment.Value);
                    node.AddChild(child);
                }
                node = child;
            }
            return node;
        }
    }

    public class ScpiTree
    {
        public ScpiTree()
        {
            Root = new ScpiNode(string.Empty);
        }

        public ScpiNode Root { get; private set; }

        /// <summary>
        /// Executes one line; gives a query's answer, an error, or null for a command that ran.
        /// </summary>
        public string Execute(string line)
        {
            // Under SCPI, errors go to the instrument's error queue, read with SYSTem:ERRor?, and
            // a query answers only with its data. This stub instead gives the error text back as
            // the result of the line.
            try
            {
                line = line.Trim();
                // A SCPI message may hold several commands joined by semicolons. This stub takes
                // the whole line as one header followed by its comma-separated arguments.
                var split = line.IndexOfAny(new[] { ' ', '\t' });
                var header = split < 0 ? line : line.Substring(0, split);
                var arguments = split < 0 ? new string[0] : line.Substring(split + 1).Split(',').Select(a => a.Trim()).ToArray();
                var isQuery = header.EndsWith("?");
                var tokens = header.TrimEnd('?').TrimStart(':').Split(':');
                var node = Find(Root, tokens, 0, isQuery);
                if (node == null)
                {
                    return "-113,\"Undefined header\"";
                }
                if (isQuery)
                {
                    return node.Query.Execute(arguments);
                }
                node.Command.Execute(arguments);
                return null;
            }
            catch (ScpiException error)
            {
                return error.Message;
            }
            catch (Exception error)
            {
                return "-200,\"Execution error; " + (error.InnerException ?? error).Message + "\"";
            }
        }

        private static ScpiNode Find(ScpiNode node, string[] tokens, int index, bool isQuery)
        {
            if (index == tokens.Length && (isQuery ? node.Query != null : node.Command != null))
            {
                return node;
            }
            foreach (var child in node.Children)
            {
                var found = index < tokens.Length && child.Matches(tokens[index]) ? Find(child, tokens, index + 1, isQuery) : null;
                if (found == null && child.Optional)
                {
                    found = Find(child, tokens, index, isQuery);
                }
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Registers the data dictionary's parameters and actions in the SCPI tree.
    /// </summary>
    public class ScpiExtender
    {
        private readonly ScpiTree m_tree;

        public ScpiExtender(ScpiTree tree)
        {
            m_tree = tree;
        }

        public void SetScpiCommand(IParameter parameter, string path)
        {
            var element = new DataElement(parameter.Value);
            var action = new CommandUIAction(new Action<object>(value => parameter.Value = value), null, new[] { element });
            m_tree.Root.FindOrCreate(path).Command = new ScpiCommand(new[] { new ScpiParameter(element) }, action);
        }

        public void SetScpiQuery(IParameter parameter, string path)
        {
            var element = new DataElement(parameter.Value);
            var action = new QueryUIAction(new Func<object>(() => parameter.Value), element, new DataElement[0]);
            m_tree.Root.FindOrCreate(path).Query = new ScpiQuery(new ScpiParameter[0], action, new[] { new ScpiParameter(element) });
        }

        public void SetScpiAlias(IParameter parameter, string path, bool command, bool query)
        {
            if (command)
            {
                SetScpiCommand(parameter, path);
            }
            if (query)
            {
                SetScpiQuery(parameter, path);
            }
        }

        public void SetImmediateActionCommand(ImmediateAction action, string path)
        {
            var command = new CommandUIAction(new Action(action.Execute), null, new DataElement[0]);
            m_tree.Root.FindOrCreate(path).Command = new ScpiCommand(new ScpiParameter[0], command);
        }
    }
}
