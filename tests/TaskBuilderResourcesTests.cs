/*
 * Checks TaskBuilderResources through reflection by gathering each public static string property
 * into a name-to-text map. The tests then assert on that map: the entry count, agreement with
 * ResourceManager, culture fallback, placeholder use, file-filter shape and access-key markers.
 * The culture test puts the static Culture back to null in a finally block, so the change cannot
 * leak into other tests.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Xunit;

namespace AutoMate.Resources.TaskBuilder.Tests
{
    public class TaskBuilderResourcesTests
    {
        static IEnumerable<PropertyInfo> StringProperties() =>
            typeof(TaskBuilderResources).GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(p => p.PropertyType == typeof(string));

        static Dictionary<string, string> Texts() =>
            StringProperties().ToDictionary(p => p.Name, p => (string)p.GetValue(null));

        /// <summary>
        /// Names that end in DialogFormat also end in Format, so this check keeps those filter
        /// texts out of the format test.
        /// </summary>
        static bool IsFilter(string name) => name.Contains("Filter") || name.EndsWith("DialogFormat");

        [Fact]
        public void EveryStringPropertyReturnsItsText()
        {
            var texts = Texts();
            // This count must be updated whenever a resource string is added or removed.
            Assert.Equal(611, texts.Count);
            foreach (var entry in texts)
            {
                Assert.False(string.IsNullOrWhiteSpace(entry.Value), entry.Key);
                Assert.Equal(entry.Value, TaskBuilderResources.ResourceManager.GetString(entry.Key));
            }
            Assert.Equal("Add", TaskBuilderResources.CommonAdd);
        }

        [Fact]
        public void InvalidStepIconReturnsThePlaceholder()
        {
            var icon = TaskBuilderResources.InvalidStepIcon;
            Assert.NotNull(icon);
            Assert.Equal(new System.Drawing.Size(16, 16), icon.Size);
        }

        [Fact]
        public void AnotherCultureFallsBackToTheNeutralText()
        {
            var neutral = Texts();
            try
            {
                TaskBuilderResources.Culture = CultureInfo.GetCultureInfo("de-DE");
                // Equal maps mean that no de-DE value differs from the neutral text.
                Assert.Equal(neutral, Texts());
                Assert.NotNull(TaskBuilderResources.InvalidStepIcon);
            }
            finally
            {
                TaskBuilderResources.Culture = null;
            }
        }

        [Fact]
        public void FormatStringsShowTheirFirstArgument()
        {
            var formats = Texts().Where(t => !IsFilter(t.Key) &&
                (t.Key.EndsWith("Format") || t.Key.EndsWith("FormatString") || t.Key.EndsWith("_f"))).ToList();
            Assert.NotEmpty(formats);
            foreach (var entry in formats)
                Assert.Contains("first", string.Format(entry.Value, "first", "second"));
            // Task-state texts show the time as {0}; only ExecutionTaskCriticalErrorNoTimeFormatString has none.
            foreach (var entry in formats.Where(t => t.Key.StartsWith("ExecutionTask") && !t.Key.Contains("NoTime")))
                Assert.Contains(" at {0}", entry.Value);
        }

        [Fact]
        public void FiltersSplitIntoDescriptionAndPatternPairs()
        {
            var filters = Texts().Where(t => IsFilter(t.Key)).ToList();
            Assert.NotEmpty(filters);
            foreach (var entry in filters)
            {
                // A value such as "Text files|*.txt|All|*.*" splits into 4 parts, which form the
                // pairs (Text files, *.txt) and (All, *.*).
                var parts = entry.Value.Split('|');
                Assert.True(parts.Length % 2 == 0, entry.Key);
                for (var i = 0; i < parts.Length; i += 2)
                {
                    Assert.False(string.IsNullOrWhiteSpace(parts[i]), entry.Key);
                    Assert.StartsWith("*.", parts[i + 1]);
                }
            }
        }

        [Fact]
        public void AccessTextsMarkTheirAccessKey()
        {
            foreach (var entry in Texts().Where(t => t.Key.EndsWith("AccessText")))
                Assert.Matches("^[^_]*_[^_]+$", entry.Value);
        }
    }
}
