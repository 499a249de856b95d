/*
 * Reads a folder path and a byte threshold from the console, then walks the folder tree
 * depth-first, printing details of every file strictly larger than the threshold. Each folder's
 * files print before its subfolders are visited. An error on the starting folder ends the program.
 */
using System;
using System.IO;


namespace ConsoleApplication15
{
    class Program
    {
        static void PrintFilesLongerThan(DirectoryInfo di, int h)
        {
            // Throws if the folder is missing or unreadable; the caller skips an unreadable
            // subfolder and goes on with the rest.
            FileInfo[] files = di.GetFiles();

            foreach (FileInfo f in files)
            {
                // The comparison is strict: with h = 100, a 100-byte file is skipped and a
                // 101-byte file prints.
                if (f.Length > h)
                {
                    Console.WriteLine("===============================================");
                    Console.WriteLine("Имя файла:  " + f.Name);
                    Console.WriteLine("Дата последнего изменения:  " + f.LastWriteTime);
                    Console.WriteLine("Длинна файла:  " + f.Length);
                    Console.WriteLine("Дата создания файла:  " + f.CreationTime);
                    Console.WriteLine("Путь к файлу:  " + f.Directory);
                    Console.WriteLine("===============================================\n");
                }
            }

            DirectoryInfo[] di1 = di.GetDirectories();

            foreach (DirectoryInfo d in di1)
            {
                try
                {
                    // Only access denials are caught here, so any other error in a subfolder ends
                    // the whole walk.
                    PrintFilesLongerThan(d, h);
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }
        static void Main(string[] args)
        {

            Console.WriteLine("Название папки:");
            string way = Console.ReadLine();

            Console.WriteLine("Длинна файла:");
            string Dlina = Console.ReadLine();
            // Non-numeric input throws FormatException here, while a null line from ended input
            // converts to 0.
            int dlina = Convert.ToInt32(Dlina);

            DirectoryInfo di = new DirectoryInfo(way);
            
            PrintFilesLongerThan(di, dlina);
         
        }
    }
}
