// Stand-in for the host program's object factory and its GUI configuration component: the host's
// own assemblies cannot be had.
using System;
using System.IO;
using System.Linq;
using torneTec.EIF.GUI.Definitions.Interfaces;

namespace torneTec.EIF.Object
{
    /// <summary>
    /// A component of the host, created by name.
    /// </summary>
    public class Object
    {
        /// <summary>
        /// This method creates the component registered under the given name. The stand-in creates the
        /// loaded type of that full name.
        /// </summary>
        /// <param name="name">The full name of the component</param>
        /// <returns>The new component</returns>
        public static T CreateObject<T>(string name)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).First(t => t != null);
            return (T)Activator.CreateInstance(type);
        }

        /// <summary>
        /// This method returns this component as the given interface.
        /// </summary>
        /// <returns>The component</returns>
        public T GetInterface<T>()
        {
            return (T)(object)this;
        }
    }

    /// <summary>
    /// An object of the data model.
    /// </summary>
    public interface IObjectBase
    {
    }

    /// <summary>
    /// A plain data model object, such as a segment.
    /// </summary>
    public class ObjectBase : IObjectBase
    {
    }
}

namespace torneTec.EIF
{
    /// <summary>
    /// The host's GUI configuration component.
    /// </summary>
    public class GuiConfiguration : torneTec.EIF.Object.Object, IFGUILibrary
    {
        /// <summary>
        /// This method returns the current project folder; in the stand-in the current directory.
        /// </summary>
        /// <returns>The project folder</returns>
        public string GetProjectFolder()
        {
            return Directory.GetCurrentDirectory();
        }
    }
}
