using System.Collections.Generic;
using System.Drawing;
using Newtonsoft.Json;

namespace Rain.Data
{
    /// <summary>
    /// The teacher's course list as the server sends it: {"Courses":[...]}.
    /// </summary>
    public class _MyCourse
    {
        public List<_Course> Courses { get; set; }
    }

    public class _Course
    {
        public _Course(int id, string name)
        {
            ID = id;
            Name = name;
        }

        public int ID { get; set; }
        public string Name { get; set; }
        public bool Is_Pro { get; set; }
        /// <summary>
        /// URL of the university logo drawn after the name of a Pro course.
        /// </summary>
        public string University_Logo { get; set; }
        public List<_Classroom> Classrooms { get; set; }
        public _Classroom CurrentClassroom { get; set; }

        /// <summary>
        /// The downloaded logo; filled at run time, never read from or written to JSON.
        /// </summary>
        [JsonIgnore]
        public Image UniversityLogoImage { get; set; }
    }

    public class _Classroom
    {
        public _Classroom(int id, string name, string barCode)
        {
            ID = id;
            Name = name;
            BarCode = barCode;
        }

        public int ID { get; set; }
        public string Name { get; set; }
        public string BarCode { get; set; }

        /// <summary>
        /// A course's CurrentClassroom arrives as its own JSON object, so classrooms are the same
        /// when their IDs are; that lets the combo box select it among the course's classrooms.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is _Classroom other && other.ID == ID;
        }

        public override int GetHashCode()
        {
            return ID;
        }
    }
}
