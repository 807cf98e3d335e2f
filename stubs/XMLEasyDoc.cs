// Stand-in for the XML library (CXMLEasyDoc, CXMLEasyNode and its Module1 exports), which can't be
// had here; over System.Xml. The structs are the native handles the code passes around as
// pointers; each holds a GCHandle of the managed XmlDocument or XmlElement.
using System;
using System.Runtime.InteropServices;
using System.Xml;

namespace XMLEasyDoc_METHODS
{
    public unsafe struct CXMLEasyDoc
    {
        private IntPtr _handle;

        internal XmlDocument Document
        {
            get { return (XmlDocument)GCHandle.FromIntPtr(_handle).Target; }
        }

        public static CXMLEasyDoc* Construct(CXMLEasyDoc* doc)
        {
            doc->_handle = GCHandle.ToIntPtr(GCHandle.Alloc(new XmlDocument()));
            return doc;
        }

        /// <summary>
        /// The document keeps the comments it is given in any case.
        /// </summary>
        public void setKeepComments(bool keepComments)
        {
        }

        /// <summary>
        /// Creates the root element, replacing any earlier one.
        /// </summary>
        public CXMLEasyNode* createRoot(string name)
        {
            XmlDocument document = Document;
            document.RemoveAll();
            return CXMLEasyNode.Create((XmlElement)document.AppendChild(document.CreateElement(name)));
        }

        /// <summary>
        /// The document as text; for a non-empty loopName the root keeps only its children of
        /// that name.
        /// </summary>
        public string getXml(string loopName)
        {
            XmlElement root = Document.DocumentElement;
            if (root == null)
                return "";
            if (string.IsNullOrEmpty(loopName))
                return Document.OuterXml;
            XmlElement selected = (XmlElement)root.CloneNode(false);
            foreach (XmlNode child in root.ChildNodes)
            {
                if (child.Name == loopName)
                    selected.AppendChild(child.CloneNode(true));
            }
            return selected.OuterXml;
        }

        /// <summary>
        /// Ends the document and frees its handle, as Destruct does.
        /// </summary>
        public void Close()
        {
            Destruct();
        }

        public void Destruct()
        {
            if (_handle != IntPtr.Zero)
            {
                GCHandle.FromIntPtr(_handle).Free();
                _handle = IntPtr.Zero;
            }
        }
    }

    public unsafe class Module1 : global::Module1
    {
    }
}

public unsafe struct CXMLEasyNode
{
    private IntPtr _handle;

    internal static CXMLEasyNode* Create(XmlElement element)
    {
        CXMLEasyNode* node = (CXMLEasyNode*)Marshal.AllocHGlobal(sizeof(CXMLEasyNode));
        node->_handle = GCHandle.ToIntPtr(GCHandle.Alloc(element));
        return node;
    }

    private XmlElement Element
    {
        get { return (XmlElement)GCHandle.FromIntPtr(_handle).Target; }
    }

    public CXMLEasyNode* addChild(string name)
    {
        XmlElement element = Element;
        return Create((XmlElement)element.AppendChild(element.OwnerDocument.CreateElement(name)));
    }

    /// <summary>
    /// Adds a child element holding only the text.
    /// </summary>
    public void addChild(string name, string text)
    {
        XmlElement element = Element;
        element.AppendChild(element.OwnerDocument.CreateElement(name)).InnerText = text ?? "";
    }

    public void setAttribute(string name, string value)
    {
        Element.SetAttribute(name, value ?? "");
    }

    /// <summary>
    /// Frees the handle; the element stays in its document.
    /// </summary>
    public static void Release(CXMLEasyNode* node)
    {
        GCHandle.FromIntPtr(node->_handle).Free();
        Marshal.FreeHGlobal((IntPtr)node);
    }
}

public unsafe partial class Module1
{
    public static void* @new(uint size) { return (void*)Marshal.AllocHGlobal((int)size); }
    public static void delete(void* memory) { Marshal.FreeHGlobal((IntPtr)memory); }
}
