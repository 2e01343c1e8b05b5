/*
 * Checks the string and culture rules the dialogs build on: name clash suggestions, numeric-suffix
 * removal, cutting text at a length limit, and the event raised when the resource culture changes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using RainData.Properties;
using Xunit;

namespace Rain.Tests
{
    public class RulesTests
    {
        [Fact]
        public void GetName_KeepsAFreeNameAndSuggestsTheFirstFreeNumberOnAClash()
        {
            List<string> existing = new List<string> { "Math", "Math(1)", "Physics(2)" };
            Assert.Equal("Art", StringUtils.GetName("Art", existing, out bool conflict));
            Assert.False(conflict);
            // "Math" and "Math(1)" are both taken, so the first free number is 2.
            Assert.Equal("Math(2)", StringUtils.GetName("Math", existing, out conflict));
            Assert.True(conflict);
            // The suffix is dropped before numbering, so "Physics(2)" clashes with itself and gets
            // the lowest free number, 1.
            Assert.Equal("Physics(1)", StringUtils.GetName("Physics(2)", existing, out conflict));
            Assert.True(conflict);
        }

        [Fact]
        public void CalcNameString_DropsOnlyATrailingNumberSuffix()
        {
            Assert.Equal("Math", StringUtils.CalcNameString("Math(2)").Base);
            Assert.Equal("Math(a)", StringUtils.CalcNameString("Math(a)").Base);
            // Only a suffix of digits in parentheses at the very end is removed.
            Assert.Equal("Math(2) B", StringUtils.CalcNameString("Math(2) B").Base);
        }

        [Fact]
        public void CharacterEllipsis_CutsOnlyPastTheLimit()
        {
            string s97 = new string('x', 97);
            // The limit is 100 minus the ellipsis length, so 97 characters are within it and come
            // back as the same instance.
            Assert.Same(s97, StringUtils.GetString_CharacterEllipsis(s97, 100 - StringUtils.EllipsisStr.Length));
            // One character more is cut back to the first 97 with "..." appended.
            Assert.Equal(s97 + "...", StringUtils.GetString_CharacterEllipsis(s97 + "y", 100 - StringUtils.EllipsisStr.Length));
        }

        [Fact]
        public void ChangeCulture_RaisesCultureChangedWithTheNewStrings()
        {
            CultureInfo before = ResourcesManager.CurrentResourcesCulture;
            string seen = null;
            // The handler reads a resource while the event runs, so the new culture must already
            // be in effect when the event fires.
            EventHandler handler = (s, e) => seen = Resources.String_GENERAL_ERROR;
            ResourcesManager.CultureChanged += handler;
            try
            {
                ResourcesManager.ChangeCulture(new CultureInfo("zh-CN"));
                Assert.Equal("错误", seen);
                Assert.Equal("zh-CN", ResourcesManager.CurrentUsedCultureName);
                ResourcesManager.ChangeCulture(new CultureInfo("en-US"));
                Assert.Equal("Error", seen);
            }
            finally
            {
                ResourcesManager.CultureChanged -= handler;
                // The global culture is restored in finally so later tests see the one they
                // started with.
                ResourcesManager.ChangeCulture(before);
            }
        }
    }
}
