// Stand-in for the paid Aspose.Email library: the two types Program names, without members.
namespace Aspose.Email.Storage.Pst
{
    public class PersonalStorage { }

    public class FolderInfo { }
}
