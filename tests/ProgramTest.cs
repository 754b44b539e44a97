/*
 * Runs the program's Main by reflection in a fresh temporary folder holding two empty photos, then
 * checks that js/member.js lists one member per photo and that the console reports success.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using Xunit;

namespace 抽奖初始化.Tests
{
    public class ProgramTest
    {
        [Fact]
        public void MainWritesOneMemberPerPhoto()
        {
            // Every relative path below resolves here, so each run starts from an empty folder.
            Environment.CurrentDirectory = Directory.CreateTempSubdirectory().FullName;
            Directory.CreateDirectory("js");
            Directory.CreateDirectory("抽奖所用照片");
            string[] photos = { "张三.jpg", "b.png" };
            foreach (var photo in photos)
                File.WriteAllText("抽奖所用照片/" + photo, "");
            // With empty input, any console read in Main returns at once instead of waiting.
            Console.SetIn(new StringReader(""));
            var output = new StringWriter();
            Console.SetOut(output);

            Type.GetType("抽奖初始化.Program, 抽奖初始化", true)
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { new string[0] });

            string text = File.ReadAllText("js/member.js").TrimEnd();
            Assert.StartsWith(" var member = ", text);
            // The slice drops the prefix and the last character, leaving the JSON array.
            var members = JsonDocument.Parse(text[" var member = ".Length..^1]).RootElement.EnumerateArray()
                .Select(m => m.GetProperty("name").GetString() + "|" + m.GetProperty("nameIden").GetString());
            // Sorting both sides ignores file enumeration order; "张三.jpg" expects nameIden "张三".
            Assert.Equal(photos.Select(p => p + "|" + Path.GetFileNameWithoutExtension(p)).OrderBy(s => s), members.OrderBy(s => s));
            Assert.Equal("初始化成功，双击抽奖.html开始抽奖", output.ToString().Trim());
        }
    }
}
