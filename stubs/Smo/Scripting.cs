// Stands in for SQL Server Management Objects' scripting types (Microsoft.SqlServer.Management.Smo):
// ScriptingOptions, IScriptable, ScriptSchemaObjectBase with its Properties, and the procedures, views,
// functions and user-defined types of a database, each scripted from the definition the server keeps.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Microsoft.SqlServer.Management.Common;

namespace Microsoft.SqlServer.Management.Smo
{
    public class ScriptingOptions
    {
        public bool AllowSystemObjects { get; set; }
        public bool DriForeignKeys { get; set; }
        public bool Indexes { get; set; }
        public bool DriAll { get; set; }
    }

    public interface IScriptable
    {
        StringCollection Script(ScriptingOptions scriptingOptions);
    }

    public class Property
    {
        public string Name { get; private set; }
        public object Value { get; private set; }

        internal Property(string name, object value)
        {
            Name = name;
            Value = value;
        }
    }

    /// <summary>
    /// Asking for a property the object does not have throws.
    /// </summary>
    public class PropertyCollection
    {
        private readonly Dictionary<string, Property> mItems = new Dictionary<string, Property>();

        public Property this[string name]
        {
            get
            {
                Property p;
                if (!mItems.TryGetValue(name, out p)) { throw new ArgumentException("Unknown property " + name); }
                return p;
            }
        }

        internal void Add(string name, object value) { mItems[name] = new Property(name, value); }
    }

    public abstract class ScriptSchemaObjectBase
    {
        public Database Parent { get; private set; }
        public string Name { get; private set; }
        /// <summary>
        /// Fixed to dbo in this stub; in real SMO this is the object's own schema and can be set.
        /// </summary>
        public string Schema { get { return "dbo"; } }
        public PropertyCollection Properties { get; private set; }

        internal ScriptSchemaObjectBase(Database parent, string name, bool? isSystemObject)
        {
            Parent = parent;
            Name = name;
            Properties = new PropertyCollection();
            if (isSystemObject.HasValue) { Properties.Add("IsSystemObject", isSystemObject.Value); }
        }
    }

    /// <summary>
    /// A procedure, view or function: its script is the CREATE text that the server keeps for it.
    /// </summary>
    public abstract class ModuleObject : ScriptSchemaObjectBase, IScriptable
    {
        private readonly string mDefinition;

        internal ModuleObject(Database parent, string name, bool isSystemObject, string definition)
            : base(parent, name, isSystemObject)
        {
            mDefinition = definition;
        }

        /// <summary>
        /// scriptingOptions is ignored, and the collection holds only the CREATE text the server
        /// keeps; real SMO honours the options and by default puts SET ANSI_NULLS and SET
        /// QUOTED_IDENTIFIER lines ahead of that text.
        /// </summary>
        public StringCollection Script(ScriptingOptions scriptingOptions)
        {
            if (mDefinition == null) { throw new InvalidOperationException("The server keeps no text for " + Name + "."); }
            StringCollection script = new StringCollection();
            script.Add(mDefinition);
            return script;
        }
    }

    public class StoredProcedure : ModuleObject
    {
        internal StoredProcedure(Database parent, string name, bool isSystemObject, string definition)
            : base(parent, name, isSystemObject, definition) { }
    }

    public class View : ModuleObject
    {
        internal View(Database parent, string name, bool isSystemObject, string definition)
            : base(parent, name, isSystemObject, definition) { }
    }

    public class UserDefinedFunction : ModuleObject
    {
        internal UserDefinedFunction(Database parent, string name, bool isSystemObject, string definition)
            : base(parent, name, isSystemObject, definition) { }
    }

    /// <summary>
    /// Has no IsSystemObject property.
    /// </summary>
    public class UserDefinedDataType : ScriptSchemaObjectBase, IScriptable
    {
        private readonly DataType mBaseType;

        internal UserDefinedDataType(Database parent, string name, DataType baseType)
            : base(parent, name, null)
        {
            mBaseType = baseType;
        }

        /// <summary>
        /// scriptingOptions is ignored here too, unlike real SMO.
        /// </summary>
        public StringCollection Script(ScriptingOptions scriptingOptions)
        {
            StringCollection script = new StringCollection();
            script.Add("CREATE TYPE [" + Schema + "]." + ServerConnection.Quote(Name) + " FROM " + mBaseType);
            return script;
        }
    }
}
