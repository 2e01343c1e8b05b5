// Stand-in for the classroom web service that the add-in talks to. It keeps the courses and
// classrooms in memory, loaded from a JSON file shaped like the course list ({"Courses":[...]}),
// and answers each call as the service would: a Rain.Data.CallRet with an HTTP status and a JSON
// body computed from the request.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using Rain.Data;

namespace Stubs
{
    public class ClassroomService
    {
        private readonly _MyCourse data;
        private int lastLessonID = 0;

        public ClassroomService(string coursesFile)
        {
            data = JsonConvert.DeserializeObject<_MyCourse>(File.ReadAllText(coursesFile));
        }

        public CallRet GetCourses()
        {
            lock (data)
            {
                return Reply(HttpStatusCode.OK, data);
            }
        }

        public CallRet NewCourse(string courseName, string className)
        {
            lock (data)
            {
                _Course course = new _Course(data.Courses.Select(c => c.ID).DefaultIfEmpty(0).Max() + 1, courseName);
                data.Courses.Add(course);
                return AddClassroom(course, className);
            }
        }

        public CallRet NewClassroom(int courseID, string className)
        {
            lock (data)
            {
                _Course course = data.Courses.FirstOrDefault(c => c.ID == courseID);
                if (course == null)
                {
                    return Reply(HttpStatusCode.NotFound, new RainRet { Msg = "There is no course " + courseID + ".", Status = 404 });
                }
                return AddClassroom(course, className);
            }
        }

        public CallRet NewLesson(int classroomID, string lessonTitle, int clone, List<int> cloneClassrooms)
        {
            lock (data)
            {
                HashSet<int> known = new HashSet<int>(ClassroomIDs());
                foreach (int id in new[] { classroomID }.Concat(cloneClassrooms))
                {
                    if (!known.Contains(id))
                    {
                        return Reply(HttpStatusCode.NotFound, new RainRet { Msg = "There is no classroom " + id + ".", Status = 404 });
                    }
                }
                int lessonID = ++lastLessonID;
                string url = "http://localhost/lesson/" + lessonID;
                string inviteCode = (classroomID * 1000 + lessonID).ToString("X6");
                return Reply(HttpStatusCode.OK, new NewLessonRet { OK = true, Status = 200, ID = lessonID, URL = url, InviteCode = inviteCode, QRCodeText = url + "?invite=" + inviteCode });
            }
        }

        /// <summary>
        /// A logo drawn for a Pro course's University_Logo URL; null for any other URL.
        /// </summary>
        public byte[] GetLogo(string url)
        {
            lock (data)
            {
                if (!data.Courses.Any(c => c.Is_Pro && c.University_Logo == url))
                {
                    return null;
                }
            }
            using (Bitmap bm = new Bitmap(48, 24))
            using (Graphics g = Graphics.FromImage(bm))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(Color.FromArgb(url.GetHashCode() | unchecked((int)0xFF000000)));
                g.DrawRectangle(Pens.Black, 0, 0, 47, 23);
                bm.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        private CallRet AddClassroom(_Course course, string className)
        {
            int id = ClassroomIDs().DefaultIfEmpty(0).Max() + 1;
            _Classroom classroom = new _Classroom(id, className, id.ToString("D8"));
            if (course.Classrooms == null)
            {
                course.Classrooms = new List<_Classroom>();
            }
            course.Classrooms.Add(classroom);
            return Reply(HttpStatusCode.OK, new NewClassroomRet
            {
                OK = true,
                Status = 200,
                Classroom = new NewClassroomRet.ClassroomInfo { Id = id, Name = className, BarCode = classroom.BarCode, CourseId = course.ID, CourseName = course.Name }
            });
        }

        private IEnumerable<int> ClassroomIDs()
        {
            return data.Courses.Where(c => c.Classrooms != null).SelectMany(c => c.Classrooms).Select(r => r.ID);
        }

        private static CallRet Reply(HttpStatusCode status, object body)
        {
            return new CallRet { OK = true, StatusCode = status, Response = JsonConvert.SerializeObject(body) };
        }
    }
}
