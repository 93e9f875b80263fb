// Stand-in for PCLStorage: the app's local storage folder, which is the app's folder (Environment.SpecialFolder.Personal).
using System;

namespace PCLStorage
{
    public interface IFolder
    {
        string Path { get; }
    }

    public interface IFileSystem
    {
        IFolder LocalStorage { get; }
    }

    public static class FileSystem
    {
        public static IFileSystem Current { get; } = new FileSystemImpl();
    }

    class FileSystemImpl : IFileSystem
    {
        public IFolder LocalStorage { get; } = new LocalFolder();
    }

    class LocalFolder : IFolder
    {
        public string Path => Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create);
    }
}
