/*
 * Renders template strings through CodeBuilder against Item objects. The tests check how tags read
 * properties by name and how they loop over a list, either entering each element's scope or
 * staying outside it. They also check how colon options change case, filter content or format a
 * value. Each Parse starts from the object given to the constructor, plus any name added with Add.
 */
using System.Collections.Generic;
using FitGen;
using Xunit;

namespace FitGen.Tests
{
    public class CodeBuilderTests
    {
        /// <summary>
        /// Plain object whose properties the templates read by name; Items gives the loop tags a
        /// list to walk.
        /// </summary>
        private class Item
        {
            public string Name { get; set; }
            public int Count { get; set; }
            public bool Enabled { get; set; }
            public List<Item> Items { get; set; } = new List<Item>();
        }

        [Fact]
        public void TagsRenderValuesListsAndNestedScopes()
        {
            Item root = new Item { Name = "file_id", Items = { new Item { Name = "type", Count = 1 }, new Item { Name = "serial_number", Count = 2 } } };
            CodeBuilder builder = new CodeBuilder(root);

            Assert.Equal("file_id", builder.Parse("<%Name/%>"));
            Assert.Equal("[type][serial_number]", builder.Parse("<%Items.%>[<%Name/%>]<%/Items.%>"));
            // Without '.' the content is parsed in the outer scope, once per value
            Assert.Equal("file_id file_id ", builder.Parse("<%Items%><%Name/%> <%/Items%>"));
            // ':,' puts a comma between the renderings of successive elements, with none after the
            // last.
            Assert.Equal("type=1,serial_number=2", builder.Parse("<%Items.:,%><%Name/%>=<%Count/%><%/Items.%>"));
            // After the dot, Count is read from the list itself, which holds two elements.
            Assert.Equal("2", builder.Parse("<%Items.Count/%>"));
            Assert.Equal("", builder.Parse("<%Missing/%>"));
        }

        [Fact]
        public void OptionsTransformAndFilterContent()
        {
            Item item = new Item { Name = "file_id", Count = 3, Enabled = true };
            CodeBuilder builder = new CodeBuilder(item);

            Assert.Equal("FILE_ID file_id FileId fileId", builder.Parse("<%Name:U/%> <%Name:L/%> <%Name:UI/%> <%Name:LI/%>"));
            Assert.Equal("on", builder.Parse("<%Enabled:TRUE%>on<%/Enabled%><%Enabled:FALSE%>off<%/Enabled%>"));
            Assert.Equal("three", builder.Parse("<%Count:IS=3%>three<%/Count%><%Count:IS=4%>four<%/Count%>"));
            Assert.Equal("not4", builder.Parse("<%Count:!=3%>not3<%/Count%><%Count:!=4%>not4<%/Count%>"));
            // 'C' puts an underscore before a name that starts with a digit.
            Assert.Equal("_3d", new CodeBuilder(new Item { Name = "3d" }).Parse("<%Name:C/%>"));
            Assert.Equal("[3]", builder.Parse("<%Count:F=[{0}]/%>"));

            builder.Add("Values", new List<object> { "a", "b", "c" });
            // With 'I', {0} in the content becomes each value's index, 0 to 2.
            Assert.Equal("0:1:2:", builder.Parse("<%Values:I%>{0}:<%/Values%>"));
            // 'H' renders its content once, although the list holds three values.
            Assert.Equal("H", builder.Parse("<%Values:H%>H<%/Values%>"));
        }
    }
}
