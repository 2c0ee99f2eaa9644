/*
 * Starts the application as a single instance through a named auto-reset event. If the mode value
 * read at startup equals "danchuangkou", the process always opens its own window. Otherwise, a
 * process that did not create the event writes its joined arguments to put.fmv under the roaming
 * application-data folder, sets the event and exits without a window. Only the process that opens
 * a window runs Form1.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

namespace pdf
{
    static class Program
    {
        public static EventWaitHandle ProgramStarted = null;// 这句重点
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>

        [STAThread]
        static void Main(string[] Args)
        {
            bool createdNew;
            // createdNew comes back true only when this process is the one that created the named
            // event.
            ProgramStarted = new EventWaitHandle(false, EventResetMode.AutoReset, "pdfCSharp2", out createdNew);     // 这句重点

            try
            {
                string mode = ClassMain.readDanChuangKou().Trim();
                if (mode.Equals("danchuangkou"))
                {
                    ClassMain.isDanChuangKou = false;
                    // Forcing createdNew to true sends this process to the Form1 branch, even when
                    // another process already holds the event.
                    createdNew = true;
                }
                else
                {
                    ClassMain.isDanChuangKou = true;
                }
              
            }
            catch (Exception exc)
            {
                // If reading the mode fails, isDanChuangKou is left unchanged and createdNew keeps
                // the value the event returned.
                Console.WriteLine(exc.ToString());

            }

            try
            {
                // The arguments are joined with spaces so that a path split at its spaces is put
                // back together; with no arguments the result is empty.
                ClassMain.filePath = string.Join(" ", Args);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

            if (!createdNew)
            {
                 string appData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);    // 读取电脑  C:\Users\我\AppData\Roaming  
                 string folderPath = appData + "\\software\\vip.fmv";    //处理文件夹地址， 得到最终文件夹地址
                 DirectoryInfo folder = new DirectoryInfo(folderPath);  // 创建文件夹信息对象，备检查和创建
                 if (!folder.Exists)                                   // 检查文件夹是否存在      
                 {
                      // 文件夹不存在，创建一个
                      folder.Create();
                  }

                  string handOverPath = folderPath + "\\put.fmv";     //拼接文件名
                  // Passing false overwrites the file, so only the latest path is kept.
                  StreamWriter sw = new StreamWriter(handOverPath, false);
                  sw.WriteLine(ClassMain.filePath);
                  sw.Close();

                  // The event is set only after the file is closed, so the path is fully written
                  // before the signal.
                  ProgramStarted.Set();   // 这句重点

            }
            else
            {


                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Form1());
            }
          
        }

    }
}
