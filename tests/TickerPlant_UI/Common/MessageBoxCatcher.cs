using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Tests.SolveLia
{
    // Answers the message boxes a window opens while a test drives it (the boxes are modal: the timer ticks in
    // their loop), and keeps their texts so the test can read what the window told the user.
    internal sealed class MessageBoxCatcher : IDisposable
    {
        private readonly Timer m_objTimer = new Timer();
        private readonly DialogResult m_enAnswer;
        public readonly List<string> Texts = new List<string>();

        public MessageBoxCatcher(DialogResult f_enAnswer = DialogResult.OK)
        {
            m_enAnswer = f_enAnswer;
            m_objTimer.Interval = 50;
            m_objTimer.Tick += OnTick;
            m_objTimer.Start();
        }

        private void OnTick(object sender, EventArgs e)
        {
            foreach (Form objForm in new List<Form>(Application.OpenForms.Cast()))
            {
                if (objForm.GetType().Name != "MessageBoxForm" || !objForm.Visible)
                {
                    continue;
                }
                // Mono's message box keeps its text in a field, painted rather than held by a label.
                FieldInfo objField = objForm.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                Texts.Add(objField == null ? objForm.Text : (string)objField.GetValue(objForm));
                objForm.DialogResult = m_enAnswer;
            }
        }

        public void Dispose()
        {
            m_objTimer.Stop();
            m_objTimer.Dispose();
        }
    }

    internal static class FormCollectionExtensions
    {
        public static IEnumerable<Form> Cast(this FormCollection f_objForms)
        {
            foreach (Form objForm in f_objForms)
            {
                yield return objForm;
            }
        }
    }
}

namespace Tests.SolveLia
{
    // The windows keep their controls in private fields, as their designers made them; the tests type into them.
    internal static class FormFields
    {
        public static T Get<T>(object f_objForm, string f_strField)
        {
            for (Type objType = f_objForm.GetType(); objType != null; objType = objType.BaseType)
            {
                FieldInfo objField = objType.GetField(f_strField, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (objField != null)
                {
                    return (T)objField.GetValue(f_objForm);
                }
            }
            throw new MissingFieldException(f_objForm.GetType().Name, f_strField);
        }

        public static object Call(object f_objForm, string f_strMethod, params object[] f_arrArgs)
        {
            MethodInfo objMethod = f_objForm.GetType().GetMethod(f_strMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return objMethod.Invoke(f_objForm, f_arrArgs);
        }
    }
}
