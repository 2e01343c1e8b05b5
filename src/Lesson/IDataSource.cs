namespace Rain.Lesson
{
    /// <summary>
    /// A chooser page that takes data when ClassroomChooser.ContentAction switches to it.
    /// </summary>
    public interface IDataSource
    {
        void SetDataSource(object source);
    }
}
