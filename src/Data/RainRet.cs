namespace Rain.Data
{
    /// <summary>
    /// The common part of every server reply body: OK, a message for the user and a status code.
    /// </summary>
    public class RainRet
    {
        public bool OK { get; set; }
        public string Msg { get; set; }
        public int Status { get; set; }
    }

    /// <summary>
    /// Reply to a new course or new classroom request: the created classroom and its course.
    /// </summary>
    public class NewClassroomRet : RainRet
    {
        public ClassroomInfo Classroom { get; set; }

        public class ClassroomInfo
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public string BarCode { get; set; }
            public int CourseId { get; set; }
            public string CourseName { get; set; }
        }
    }

    /// <summary>
    /// Reply to a new lesson request.
    /// </summary>
    public class NewLessonRet : RainRet
    {
        public int ID { get; set; }
        public string URL { get; set; }
        public string InviteCode { get; set; }
        public string QRCodeText { get; set; }
    }
}
