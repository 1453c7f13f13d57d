namespace Domino {
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.Versioning;
    
    
    /// <summary>The IView Interface provides a mechanism for managing a customized view of selected documents in a database.</summary>
    [DefaultMemberAttribute("Name")]
    [GuidAttribute("29131579-2EED-1069-BF5D-00DD011186B7")]
    [ComImport()]
    public interface IView {
        
        /// <summary>Tells you whether or not the current view shows calendar entries.</summary>
        bool IsCalendar {
            // DispIds must match the COM type library, since calls through this interface dispatch
            // by these IDs.
            [DispId(1610743819)]
            get;
        }
        
        /// <summary>The view name.</summary>
        string Name {
            // The name is the default member, so it shares DispId 0 for both get and set.
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>Creates a new navigator object based on the current view.</summary>
        /// <param name="lCacheSize">The cache is used to reduce the number of round trips required to return data from the server.</param>
        /// <returns>Returns a pointer to the new navigator object.</returns>
        [DispId(1610743840)]
        [return: MarshalAs(UnmanagedType.Interface)]
        NotesViewNavigator CreateViewNav([In()] [Optional()] [DefaultParameterValue(0)] int lCacheSize);
    }
}
