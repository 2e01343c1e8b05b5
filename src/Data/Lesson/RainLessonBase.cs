using System.Collections.Generic;

namespace Rain.Data.Lesson
{
    /// <summary>
    /// A lesson the server has started, as the chooser hands it to its caller.
    /// </summary>
    public class RainLessonBase
    {
        public RainLessonBase(string title, int id, int classroomID, string url, string inviteCode, string qrCodeText, int clone, List<int> cloneClassrooms)
        {
            Title = title;
            ID = id;
            ClassroomID = classroomID;
            URL = url;
            InviteCode = inviteCode;
            QRCodeText = qrCodeText;
            Clone = clone;
            CloneClassrooms = new List<int>(cloneClassrooms);
        }

        public string Title { get; }
        public int ID { get; }
        public int ClassroomID { get; }
        public string URL { get; }
        public string InviteCode { get; }
        public string QRCodeText { get; }
        /// <summary>
        /// 1 when the lesson is copied to CloneClassrooms, else 0.
        /// </summary>
        public int Clone { get; }
        public List<int> CloneClassrooms { get; }
    }
}
