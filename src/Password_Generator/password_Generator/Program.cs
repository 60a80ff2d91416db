/*
 * Asks for an account name, creates a folder with that name under a fixed root on drive C, and
 * generates a 16-character alphanumeric password with a cryptographic random generator. The
 * password is saved as the name of a new file in that folder. Main runs these steps straight
 * through and then waits for a key.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace password_generator
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.Title = "PassWord-Generator";
            Console.ForegroundColor = ConsoleColor.Cyan;
            Console.WriteLine("/*PassWord-Generator created by Obdevel*" + @"\");
            Console.WriteLine("/*This Generator Has a auto saving method so you dont forget the PassWords*" + @"\");
            Console.ResetColor();
            Console.WriteLine();
            Console.WriteLine();

            string safenamepath = @"c:\PassWord-Generator";
            if (!File.Exists(safenamepath))
            {
                Directory.CreateDirectory(safenamepath);

            }
            Console.WriteLine("/*Create a folder with the name of (email)(nickname)(accountname)*" + @"\");
            string path = @"c:\PassWord-Generator\";
            Console.Write("Enter: ");
            string accountpath = Console.ReadLine();

            if (!Directory.Exists(path + accountpath))
            {
                Directory.CreateDirectory(path + accountpath);
            }
            else
            {
                // An existing folder only produces this message; the run continues and adds
                // another password file to that folder.
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine("Error: 0x01");
                Console.WriteLine("That Account already exist");
                Console.ResetColor();

            }


            string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
            char[] stringChars = new char[16];
            RandomNumberGenerator random = RandomNumberGenerator.Create();
            byte[] buffer = new byte[1];

            for (int i = 0; i < stringChars.Length; i++)
            {
                // There are 62 characters, and 256 % 62 = 8, so bytes 248–255 are drawn again. The
                // remaining values 0–247 cover the 62 characters exactly four times, so every
                // character is equally likely.
                do
                {
                    random.GetBytes(buffer);
                }
                while (buffer[0] >= 256 - 256 % chars.Length);
                stringChars[i] = chars[buffer[0] % chars.Length];
            }

            string finalString = new String(stringChars);

           

            


            // The password is stored only as the file name.
            string charpath = @"c:\PassWord-Generator\" +accountpath+ @"\" +finalString;
            File.Create(charpath);



            // Waits for a key so the console window stays open.
            Console.ReadKey();
        }
    }
}
