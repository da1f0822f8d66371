// Stand-in for AutoCAD's .NET API (AcCoreMgd, AcDbMgd, AcMgd): only the types and members that VelviZa
// calls, plain, so that it builds. AutoCAD itself, the host that loads the plug-in, is not rebuilt.
using System;

// The events are raised by the host, which is not rebuilt.
#pragma warning disable 0067

namespace Autodesk.AutoCAD.Runtime
{
    public interface IExtensionApplication
    {
        void Initialize();
        void Terminate();
    }

    public class RXClass
    {
        public string Name { get; set; }
    }
}

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum OpenMode { ForRead }

    public struct ObjectId
    {
    }

    public class DBObject
    {
        public Autodesk.AutoCAD.Runtime.RXClass GetRXClass()
        {
            // Gives a class with a null Name here, where AutoCAD gives the object's own runtime
            // class.
            return new Autodesk.AutoCAD.Runtime.RXClass();
        }
    }

    public class Transaction : IDisposable
    {
        public void Dispose()
        {
        }
    }

    public class TransactionManager
    {
        public Transaction StartTransaction()
        {
            return new Transaction();
        }

        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased)
        {
            // Ignores every argument and returns a new empty object, while AutoCAD opens the
            // object the id names.
            return new DBObject();
        }
    }

    public class Database
    {
        public TransactionManager TransactionManager { get; } = new TransactionManager();
    }
}

namespace Autodesk.AutoCAD.EditorInput
{
    using Autodesk.AutoCAD.DatabaseServices;

    public enum PromptStatus { None, OK }

    public class SelectedObject
    {
        public ObjectId ObjectId { get; set; }
    }

    public class SelectionSet : System.Collections.ObjectModel.Collection<SelectedObject>
    {
    }

    public class PromptSelectionResult
    {
        public PromptStatus Status { get; set; }
        public SelectionSet Value { get; set; }
    }

    public class Editor
    {
        public PromptSelectionResult SelectImplied()
        {
            // Status stays None and Value null here, while AutoCAD reports the document's current
            // pickfirst selection.
            return new PromptSelectionResult();
        }
    }
}

namespace Autodesk.AutoCAD.ApplicationServices
{
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.EditorInput;

    public class Document
    {
        public Editor Editor { get; } = new Editor();
        public Database Database { get; } = new Database();

        public event EventHandler ImpliedSelectionChanged;

        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand)
        {
        }
    }

    public class DocumentCollectionEventArgs : EventArgs
    {
        public DocumentCollectionEventArgs(Document document)
        {
            Document = document;
        }

        public Document Document { get; }
    }

    public delegate void DocumentCollectionEventHandler(object sender, DocumentCollectionEventArgs e);

    public class DocumentCollection
    {
        public Document MdiActiveDocument { get; set; } = new Document();

        public event DocumentCollectionEventHandler DocumentActivated;
        public event DocumentCollectionEventHandler DocumentToBeDestroyed;
    }

    public class SystemVariableChangedEventArgs : EventArgs
    {
        public SystemVariableChangedEventArgs(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public delegate void SystemVariableChangedEventHandler(object sender, SystemVariableChangedEventArgs e);
}

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    public static class Application
    {
        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();

        public static event SystemVariableChangedEventHandler SystemVariableChanged;
    }
}
