// Stand-in for the application framework's domain layer (Syrofen.Domain*, Syrofen.Drawing.Domain,
// Syrofen.WaterProduct): domain data sets whose fields hold values in memory by field name and
// element id, and the projects that own them.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Syrofen.Domain.TransientNetworkAnalysis;
using Syrofen.Domain.WaterQualityAnalysis;
using Syrofen.Drawing;
using Syrofen.Drawing.Control.Domain.Graphics;
using Syrofen.Drawing.Domain;
using Syrofen.Drawing.Options;
using Syrofen.Framework.Application;
using Syrofen.Support.Support;
using Syrofen.Support.Tests;
using Syrofen.Water.Forms.UserControls;
using Syrofen.WaterProduct.Application;

namespace Syrofen.Domain
{
    public enum DomainElementType
    {
        GraphicalObjects,
        Unrecognized,
    }

    public enum ModelingElementType
    {
        Pipe,
    }

    public interface IDomainDataSetType
    {
        string Name { get; }
        IModelingElementTypeInfo ModelingElementType(ModelingElementType modelingElementType);
    }

    public interface IModelingElementTypeInfo
    {
        bool ModelingElementFieldTypeExists(string fieldName, FieldKind fieldKind);
    }

    public interface IDomainDataSet
    {
        FieldManager FieldManager { get; }
        int Id { get; }
        ScenarioManager ScenarioManager { get; }
        DomainDataSetManager DomainDataSetManager { get; }
        IDomainDataSetType DomainDataSetType();
        IDomainElementManager DomainElementManager(string elementManagerName);
        int DomainElementTypeID(int elementId);
    }

    public class DomainDataSetTypeCollection : List<IDomainDataSetType>
    {
    }

    public class DomainDataSetType : IDomainDataSetType, IModelingElementTypeInfo
    {
        private readonly FieldManager fieldManager;

        public DomainDataSetType(string name, FieldManager fieldManager = null)
        {
            Name = name;
            this.fieldManager = fieldManager;
        }

        public string Name { get; private set; }

        public IModelingElementTypeInfo ModelingElementType(ModelingElementType modelingElementType)
        {
            return this;
        }

        public bool ModelingElementFieldTypeExists(string fieldName, FieldKind fieldKind)
        {
            return fieldManager != null && fieldManager.Contains(fieldName);
        }
    }

    /// <summary>
    /// A data set whose elements are known by id only: their fields, their element types, the
    /// active scenario and the sub-schemas its data source hides.
    /// </summary>
    public class DomainDataSet : IDomainDataSet, IDomainElementManager
    {
        private readonly DomainDataSetType dataSetType;

        public DomainDataSet()
        {
            FieldManager = new FieldManager();
            dataSetType = new DomainDataSetType("Water", FieldManager);
            DomainDataSetManager = new DomainDataSetManager(this);
            ScenarioManager = new ScenarioManager();
            ElementTypeIds = new Dictionary<int, int>();
            HiddenSubSchemas = new DomainDataSetTypeCollection();
            FieldManager["LastProductSaved"].SetValue(Id, HmiProductBeta.Water.ToString());
        }

        public FieldManager FieldManager { get; private set; }
        public DomainDataSetManager DomainDataSetManager { get; private set; }
        public ScenarioManager ScenarioManager { get; private set; }
        public Dictionary<int, int> ElementTypeIds { get; private set; }
        public DomainDataSetTypeCollection HiddenSubSchemas { get; private set; }

        public int Id
        {
            get { return 1; }
        }

        public IDomainDataSetType DomainDataSetType()
        {
            return dataSetType;
        }

        public IDomainElementManager DomainElementManager(string elementManagerName)
        {
            return this;
        }

        public IField DomainElementField(string fieldName, string tableName)
        {
            return FieldManager[fieldName];
        }

        public int DomainElementTypeID(int elementId)
        {
            int elementTypeId;
            return ElementTypeIds.TryGetValue(elementId, out elementTypeId) ? elementTypeId : 0;
        }
    }

    public class FieldManager
    {
        private readonly Dictionary<string, Field> fields = new Dictionary<string, Field>();

        /// <summary>
        /// The field of that name, defined on first use.
        /// </summary>
        public Field this[string fieldName]
        {
            get
            {
                Field field;
                if (!fields.TryGetValue(fieldName, out field))
                    fields[fieldName] = field = new Field();
                return field;
            }
        }

        public bool Contains(string fieldName)
        {
            return fields.ContainsKey(fieldName);
        }

        public IField ModelingElementField(string fieldName, ModelingElementType modelingElementType, FieldKind fieldKind)
        {
            return this[fieldName];
        }

        public IField DomainDataSetField(string fieldName)
        {
            return this[fieldName];
        }
    }

    public class Field : IField
    {
        private readonly Dictionary<int, object> values = new Dictionary<int, object>();

        public void SetValue(int id, object value)
        {
            values[id] = value;
        }

        public object GetValue(int id)
        {
            object value;
            return values.TryGetValue(id, out value) ? value : null;
        }

        /// <summary>
        /// The elements that hold a value, by id.
        /// </summary>
        public IDictionary GetValues()
        {
            Hashtable set = new Hashtable();
            foreach (KeyValuePair<int, object> pair in values)
            {
                if (pair.Value != null)
                    set[pair.Key] = pair.Value;
            }
            return set;
        }
    }

    public class DomainDataSetManager
    {
        public DomainDataSetManager(DomainDataSet dataSource)
        {
            DataSource = dataSource;
        }

        public object DataSource { get; private set; }
    }
}

namespace Syrofen.Domain.TransientNetworkAnalysis
{
    public interface IDomainElementManager
    {
        IField DomainElementField(string fieldName, string tableName);
    }
}

namespace Syrofen.Domain.WaterQualityAnalysis
{
    public enum FieldKind
    {
        Modifiable,
    }
}

namespace Syrofen.Framework.Library
{
    public static class FrameworkHelperLibrary
    {
        public static Syrofen.Domain.DomainDataSetTypeCollection GetHiddenSubSchemasForUserAwareness(object dataSource)
        {
            return ((Syrofen.Domain.DomainDataSet)dataSource).HiddenSubSchemas;
        }
    }
}

namespace Syrofen.Drawing.Domain
{
    public interface IGraphicalProject : IDomainProject
    {
        long DatabaseTotalNumberOfOpens { get; }
    }

    public class GraphicalDomainProjectBase : DomainProjectBase
    {
        public DrawingOptions DrawingOptions { get; } = new DrawingOptions();
    }
}

namespace Syrofen.Drawing.Options
{
    public class DrawingOptions
    {
    }
}

namespace Syrofen.WaterProduct
{
    using Syrofen.Domain;

    public class WaterProductProject : GraphicalDomainProjectBase, IGraphicalProject, ILabeled, ILabeledElementDomainProject
    {
        private readonly ProjectManager projectManager;

        public WaterProductProject(ProjectManager projectManager, string fullPath, bool isUntitled)
        {
            this.projectManager = projectManager;
            FullPath = fullPath;
            IsUntitled = isUntitled;
            IsOpen = true;
            DatabaseTotalNumberOfOpens = 1;
        }

        public string FullPath { get; set; }
        public bool IsUntitled { get; set; }
        public bool IsOpen { get; private set; }
        public long DatabaseTotalNumberOfOpens { get; set; }
        public IDomainDataSet DomainDataSet { get; } = new DomainDataSet();
        public UndoManager UndoManager { get; } = new GraphicalUndoManager();
        public UserNotificationManager UserNotificationManager { get; } = new UserNotificationManager();

        public ScenarioManager ScenarioManager
        {
            get { return DomainDataSet.ScenarioManager; }
        }

        public string Label
        {
            get { return Path.GetFileNameWithoutExtension(FullPath); }
        }

        public string LeadFileExtension
        {
            get { return "wtg"; }
        }

        public void Close()
        {
            CallLog.Write("CloseProject", FullPath);
            IsOpen = false;
            projectManager.Closed(this);
        }

        public void Remove()
        {
            CallLog.Write("RemoveProject", FullPath);
            projectManager.Remove(this);
        }

        public override string ToString()
        {
            return FullPath;
        }
    }
}
