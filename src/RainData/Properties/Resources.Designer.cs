namespace RainData.Properties
{
    /// <summary>
    /// The strongly typed resources of the dialogs: English in Resources.resx, Chinese in
    /// Resources.zh-CN.resx. Culture is set by Rain.ResourcesManager.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("RainData.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap back_dialog
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("back_dialog", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap back_dialog_hover
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("back_dialog_hover", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap close_dialog
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("close_dialog", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap close_dialog_hover
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("close_dialog_hover", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap minip_qrcode_contact_rain
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("minip_qrcode_contact_rain", resourceCulture); }
        }

        internal static string String_GENERAL_ERROR
        {
            get { return ResourceManager.GetString("String_GENERAL_ERROR", resourceCulture); }
        }

        internal static string String_GENERAL_PROMPT
        {
            get { return ResourceManager.GetString("String_GENERAL_PROMPT", resourceCulture); }
        }

        internal static string String_HELPTEL
        {
            get { return ResourceManager.GetString("String_HELPTEL", resourceCulture); }
        }

        internal static string String_LESSONCLASSROOM_ERRORMSG_403_TANEWCLASSROOM
        {
            get { return ResourceManager.GetString("String_LESSONCLASSROOM_ERRORMSG_403_TANEWCLASSROOM", resourceCulture); }
        }

        internal static string String_LESSONCLASSROOM_ERRORMSG_CLASSROOMNAMELIMIT
        {
            get { return ResourceManager.GetString("String_LESSONCLASSROOM_ERRORMSG_CLASSROOMNAMELIMIT", resourceCulture); }
        }

        internal static string String_LESSONCLASSROOM_ERRORMSG_COURSEMISSEDFORNEWCLASSROOM
        {
            get { return ResourceManager.GetString("String_LESSONCLASSROOM_ERRORMSG_COURSEMISSEDFORNEWCLASSROOM", resourceCulture); }
        }

        internal static string String_LESSONCLASSROOM_ERRORMSG_COURSENAMELIMIT
        {
            get { return ResourceManager.GetString("String_LESSONCLASSROOM_ERRORMSG_COURSENAMELIMIT", resourceCulture); }
        }

        internal static string String_LESSONCLASSROOM_ERRORMSG_GETCOURSEANDCLASSROOMFAILED
        {
            get { return ResourceManager.GetString("String_LESSONCLASSROOM_ERRORMSG_GETCOURSEANDCLASSROOMFAILED", resourceCulture); }
        }

        internal static string String_LESSONCLASSROOM_INFORMATION_CLASSROOMPLACEHOLDER
        {
            get { return ResourceManager.GetString("String_LESSONCLASSROOM_INFORMATION_CLASSROOMPLACEHOLDER", resourceCulture); }
        }

        internal static string String_LESSONCLASSROOM_INFORMATION_NEW_CLASSROOMMISSED
        {
            get { return ResourceManager.GetString("String_LESSONCLASSROOM_INFORMATION_NEW_CLASSROOMMISSED", resourceCulture); }
        }

        internal static string String_LESSONCLASSROOM_INFORMATION_NEW_COURSENAMEMISSED
        {
            get { return ResourceManager.GetString("String_LESSONCLASSROOM_INFORMATION_NEW_COURSENAMEMISSED", resourceCulture); }
        }

        internal static string String_LESSONCLASSROOM_INFORMATION_START_CLASSROOMMISSED
        {
            get { return ResourceManager.GetString("String_LESSONCLASSROOM_INFORMATION_START_CLASSROOMMISSED", resourceCulture); }
        }

        internal static string String_LESSONCLASSROOM_INFORMATION_START_COURSENAMEMISSED
        {
            get { return ResourceManager.GetString("String_LESSONCLASSROOM_INFORMATION_START_COURSENAMEMISSED", resourceCulture); }
        }

        internal static string String_LESSONCLASSROOM_INFORMATION_START_TITLEMISSED
        {
            get { return ResourceManager.GetString("String_LESSONCLASSROOM_INFORMATION_START_TITLEMISSED", resourceCulture); }
        }

        internal static string String_LESSONCLASSROOM_SelectCloneClassrooms
        {
            get { return ResourceManager.GetString("String_LESSONCLASSROOM_SelectCloneClassrooms", resourceCulture); }
        }

        internal static string String_LESSONCLASSROOM_TITLETEXT_CLASSROOMCHOOSER
        {
            get { return ResourceManager.GetString("String_LESSONCLASSROOM_TITLETEXT_CLASSROOMCHOOSER", resourceCulture); }
        }

        internal static string String_LESSONCLASSROOM_TITLETEXT_NEWCLASSROOMFORCOURSE
        {
            get { return ResourceManager.GetString("String_LESSONCLASSROOM_TITLETEXT_NEWCLASSROOMFORCOURSE", resourceCulture); }
        }

        internal static string String_LESSONCLASSROOM_TITLETEXT_STARTLESSON
        {
            get { return ResourceManager.GetString("String_LESSONCLASSROOM_TITLETEXT_STARTLESSON", resourceCulture); }
        }

        internal static string String_LESSONCLASSROOM_WARNINGMSG_CLASSROOMNAMEEXISTSFORMAT
        {
            get { return ResourceManager.GetString("String_LESSONCLASSROOM_WARNINGMSG_CLASSROOMNAMEEXISTSFORMAT", resourceCulture); }
        }

        internal static string String_LESSONCLASSROOM_WARNINGMSG_COURSENAMEEXISTSFORMAT
        {
            get { return ResourceManager.GetString("String_LESSONCLASSROOM_WARNINGMSG_COURSENAMEEXISTSFORMAT", resourceCulture); }
        }

        internal static string String_SERVER_ERRORMSG_COMMUNICATEFAILED_GENERAL
        {
            get { return ResourceManager.GetString("String_SERVER_ERRORMSG_COMMUNICATEFAILED_GENERAL", resourceCulture); }
        }

        internal static string String_SERVER_ERRORMSG_CONNECTFAILED_GENERAL
        {
            get { return ResourceManager.GetString("String_SERVER_ERRORMSG_CONNECTFAILED_GENERAL", resourceCulture); }
        }
    }
}
