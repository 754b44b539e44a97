/*
 * Lists the files in the photo folder and writes a JavaScript file declaring a member array with
 * one object per photo.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace 抽奖初始化
{
    class Program
    {
        static void Main(string[] args)
        {
            //获取抽奖图片
            var photos = Directory.GetFiles("./抽奖所用照片");
            //创建文件
            string fileName = "./js/member.js";
            // FileMode.Create replaces any existing file.
            FileStream fs = new FileStream(fileName, FileMode.Create);
            StreamWriter sw = new StreamWriter(fs);

            // The 1-based counter equals the photo count only on the last item, so no comma
            // follows it.
            int i = 1;
            //创建字符串构造器
            StringBuilder sb = new StringBuilder();
            sb.Append(" var member = [");
            string line = string.Empty;
            foreach (var item in photos)
            {
                // For "a.jpg" this yields {"name":"a.jpg","nameIden":"a"}.
                line = "{\"name\":\"" + Path.GetFileName(item).Trim() + "\",\"nameIden\":\"" + Path.GetFileNameWithoutExtension(item).Trim() + "\"}";
                sb.Append(line);
                //当碰到最后一个则防止输入“,“ 号
                if (i != photos.Count())
                {
                    sb.Append(",");
                }
                i++;
            }
            sb.Append("];");       
            sw.WriteLine(sb.ToString());
            // Disposing flushes the buffered text to the file and closes the stream.
            sw.Dispose();
            Console.WriteLine("初始化成功，双击抽奖.html开始抽奖");
            // Keeps the console open until Enter is pressed.
            Console.Read();
        }
    }
}
