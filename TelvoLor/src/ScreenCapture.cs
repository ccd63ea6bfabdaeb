/*
 * Captures a window or the desktop as a still image, either in process through GDI calls or by
 * running ffmpeg.exe, and records video of a window through ffmpeg.exe as a child process.
 * CaptureWindowImage copies the window's device context into a bitmap; GrabScreenToFile has ffmpeg
 * grab the window region to a temporary file, and WriteSnapshotFileProperties then tags it and
 * saves the final PNG. Video is either fed raw frames through AddVideoFrame between
 * StartVideoCapture and StopVideoCapture, or grabbed by ffmpeg itself between StartVideoScreenGrab
 * and StopVideoScreenGrab. The ffmpeg process, its stdin writer, the frame size and the error-log
 * writers live in static fields, so only one snapshot and one video session can be in progress at
 * a time.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Drawing;
using System.IO;
using System.Diagnostics;

namespace TelvoLor
{
    public class ScreenCapture
    {
        /// <summary>
        /// Snapshot error-log state shared with SnapshotErrorDataHandler: GrabScreenToFile sets the
        /// file name and resets the flag, the writer is opened on the first non-empty stderr line,
        /// and the flag makes the timestamp header appear once per grab.
        /// </summary>
        static StreamWriter snapshotStreamError = null;
        static String    snapshotErrorFilename = "";
        static bool      snapshotErrorsWritten = false;

        /// <summary>
        /// Video session state set by the Start methods and read by AddVideoFrame, the Stop methods
        /// and VideoErrorDataHandler; the Stop methods reset the process, input writer and error
        /// writer to null.
        /// </summary>
        static Process videoProcess = null;
        static BinaryWriter videoInputWriter = null;
        static bool videoProcessStarted = false;
        /// <summary>
        /// Overwritten from the window rectangle by each Start method; AddVideoFrame skips frames
        /// of any other size.
        /// </summary>
        static int videoWidth = 400;
        static int videoHeight = 300;
        static int framecount = 0;
        static StreamWriter videoStreamError = null;
        static String    videoErrorFilename = "";
        static bool      videoErrorsWritten = false;
        /// <summary>
        /// Kept after start so AddVideoFrame can report the exact ffmpeg arguments when the process
        /// has ended or a write fails.
        /// </summary>
        static String    videoOptions;

        public class User32
        {
            public const int SW_SHOWNORMAL = 1;
            public const int SW_MAXIMIZE = 3;
            public const int SW_SHOWMINNOACTIVE = 7;

            [DllImport("user32.dll", EntryPoint = "PostMessage", SetLastError = true)]
            public static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
            [DllImport("user32.dll", EntryPoint = "ClientToScreen")]
            public static extern long ClientToScreen(IntPtr hWnd, Point lpPoint);
            [DllImport("user32.dll", EntryPoint = "GetDesktopWindow")]
            public static extern IntPtr GetDesktopWindow();
            [DllImport("user32.dll", EntryPoint = "GetWindowDC")]
            public static extern IntPtr GetWindowDC(IntPtr hWnd);
            [DllImport("user32.dll", EntryPoint = "MapVirtualKey")]
            public static extern int MapVirtualKey(int uCode, uint uMapType);
            [DllImport("user32.dll", EntryPoint = "ReleaseDC")]
            public static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDC);
            [DllImport("user32.dll", EntryPoint = "GetWindowRect")]
            public static extern IntPtr GetWindowRect(IntPtr hWnd, ref RECT rect);
            [DllImport("user32.dll", EntryPoint = "MoveWindow", SetLastError = true)]
            public static extern bool MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);

            [DllImport("user32.dll", EntryPoint = "ShowWindow")]
            public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

            /// <summary>
            /// Same layout as the Win32 RECT, four 32-bit edges in screen coordinates as
            /// GetWindowRect fills them; width is right minus left and height is bottom minus top.
            /// </summary>
            public struct RECT
            {
                public int left;
                public int top;
                public int right;
                public int bottom;
            }
        }

        class GDI32
        {
            /// <summary>
            /// The SRCCOPY raster operation, which makes BitBlt copy source pixels to the
            /// destination unchanged.
            /// </summary>
            public const int SRCCOPY = 13369376;
            public const int VK_SNAPSHOT = 44;
            public const int VK_MENU = 18;
            public const int KEYEVENTF_KEYUP = 2;

            [DllImport("gdi32.dll", EntryPoint = "BitBlt")]
            public static extern bool BitBlt(IntPtr hObject, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hObjectSource, int nXSrc, int nYSrc, int dwRop);
            [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleBitmap")]
            public static extern IntPtr CreateCompatibleBitmap(IntPtr hDC, int nWidth, int nHeight);
            [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleDC")]
            public static extern IntPtr CreateCompatibleDC(IntPtr hDC);
            [DllImport("gdi32.dll", EntryPoint = "DeleteDC")]
            public static extern bool DeleteDC(IntPtr hDC);
            [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
            public static extern bool DeleteObject(IntPtr hObject);
            [DllImport("user32.dll", EntryPoint = "keybd_event")]
            public static extern uint keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);
            [DllImport("gdi32.dll", EntryPoint = "SelectObject")]
            public static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);
        }

        public static Image CaptureScreen()
        {
            // The desktop window covers the screen, so the whole desktop is captured through the
            // same path as a single window.
            return CaptureWindowImage(User32.GetDesktopWindow());
        }

        /// <summary>
        /// Capture a image of the specified window
        /// </summary>
        public static Image CaptureWindowImage(IntPtr handle)
        {
            // GetWindowDC covers the frame and title bar as GetWindowRect does, so the copy spans
            // the whole window; a rectangle from (100,50) to (500,350) gives a 400 by 300 bitmap.
            IntPtr hdcSrc = User32.GetWindowDC(handle);
            User32.RECT windowRect = new User32.RECT();
            User32.GetWindowRect(handle, ref windowRect);
            int width = windowRect.right - windowRect.left;
            int height = windowRect.bottom - windowRect.top;
            // A memory DC compatible with the window holds the destination bitmap, and BitBlt
            // copies width by height pixels from the window's top-left corner into it.
            IntPtr hdcDest = GDI32.CreateCompatibleDC(hdcSrc);
            IntPtr hBitmap = GDI32.CreateCompatibleBitmap(hdcSrc, width, height);
            IntPtr hOld = GDI32.SelectObject(hdcDest, hBitmap);
            GDI32.BitBlt(hdcDest, 0, 0, width, height, hdcSrc, 0, 0, GDI32.SRCCOPY);
            // The original object goes back into the memory DC before DeleteDC so the bitmap is no
            // longer selected there, then the window DC is returned with ReleaseDC.
            GDI32.SelectObject(hdcDest, hOld);
            GDI32.DeleteDC(hdcDest);
            User32.ReleaseDC(handle, hdcSrc);
            // FromHbitmap makes a GDI+ copy, so the GDI bitmap handle can be deleted right after;
            // the returned Image holds its own pixels and the caller is responsible for disposing
            // it.
            Image img = Image.FromHbitmap(hBitmap);
            GDI32.DeleteObject(hBitmap);
            return img;
        }

        /// <summary>
        /// Captures a screen shot of a specific window, and saves it to a file
        /// </summary>
        public static void CaptureWindowToFile(IntPtr handle, string filename, System.Drawing.Imaging.ImageFormat format)
        {
            // Any earlier file at this name goes first, and File.Delete does nothing when it is
            // absent. A failed save below is caught and discarded, so the caller gets no error and
            // only the missing file shows it.
            File.Delete(filename);

            Image img = CaptureWindowImage(handle);
            try
            {
                img.Save(filename, format);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        public static string CreateSnapshotFullErrorFileName(string snapshotFullFilename)
        {
            string snapshotFullErrorFileName;

            // Derives the log path from the snapshot path, e.g. dir\snapshot_<stamp>.png becomes
            // dir\snapshot_errors_<stamp>.txt; Replace changes every match in the whole string.
            snapshotFullErrorFileName = snapshotFullFilename;
            snapshotFullErrorFileName = snapshotFullErrorFileName.Replace("snapshot_", "snapshot_errors_");
            snapshotFullErrorFileName = snapshotFullErrorFileName.Replace(".png", ".txt");
            return snapshotFullErrorFileName;
        }

        /// <summary>
        /// Builds dir\snapshot_&lt;stamp&gt;.png from the local time to the second, in a form that
        /// sorts by time; two calls within the same second produce the same name.
        /// </summary>
        public static string CreateSnapshotFullFileName(string directory)
        {
            String strnamePath;

            // The pathname for the screen capture
            strnamePath = directory + @"\snapshot_" + String.Format("{0}", System.DateTime.Now.ToString("yyyy-MM-dd_HH.mm.ss")) + ".png";

            return strnamePath;
        }

        /// <summary>
        /// Has ffmpeg grab the window's screen region for one second into tempFile, waits for it to
        /// exit, then passes the file to WriteSnapshotFileProperties to be tagged and saved as the
        /// PNG at finalFile. The calling thread is blocked for the whole run, and if Start returns
        /// false nothing further happens.
        /// </summary>
        public static void GrabScreenToFile(IntPtr handle, string tempFile, string finalFile, string sonarModel, string comments)
        {
            Process process = null;
            bool processStarted = false;
            int width = 400;
            int height = 300;
            // Clearing tempFile first means that if ffmpeg writes nothing, Image.FromFile in
            // WriteSnapshotFileProperties fails and no stale frame is saved.
            File.Delete(tempFile);

            IntPtr hdcSrc = User32.GetWindowDC(handle);
            User32.RECT windowRect = new User32.RECT();
            User32.GetWindowRect(handle, ref windowRect);
            width = windowRect.right - windowRect.left;
            height = windowRect.bottom - windowRect.top;
            Point pt = new Point(windowRect.left, windowRect.top);
            User32.ClientToScreen(handle, pt);

            // For a 400 by 300 window whose top-left is (100, 50) this gives -offset_x 100
            // -offset_y 50 -s 400x300; -t 1 limits the grab to one second and -f mjpeg writes JPEG
            // data to tempFile.
            String options = @" -f gdigrab -offset_x " + pt.X.ToString() + " -offset_y " + pt.Y.ToString() + " -s " + width.ToString() + "x" + height.ToString() + " -i desktop -t 1 -f mjpeg \"" + tempFile + "\"";

            ProcessStartInfo startInfo = new ProcessStartInfo("ffmpeg.exe", options);
            startInfo.UseShellExecute = false;
            startInfo.ErrorDialog = false;
            startInfo.RedirectStandardError = false;
            startInfo.RedirectStandardInput = false;
            startInfo.RedirectStandardOutput = false;
            startInfo.CreateNoWindow = true;

            // The flag and log name are set before Start so they are ready when the stderr handler
            // first runs; the later RedirectStandardError assignment is the one that counts and
            // enables BeginErrorReadLine.
            snapshotErrorsWritten = false;
            snapshotErrorFilename = ScreenCapture.CreateSnapshotFullErrorFileName(finalFile);
            startInfo.RedirectStandardError = true;

            process = new Process();
            process.StartInfo = startInfo;
            processStarted = process.Start();
            if (processStarted)
            {
                //  Get the error message and copy to file
                process.ErrorDataReceived += new DataReceivedEventHandler(SnapshotErrorDataHandler);
                // The handler is attached before BeginErrorReadLine, which starts the asynchronous
                // reads that raise ErrorDataReceived once per line.
                process.BeginErrorReadLine();

                // The parameterless WaitForExit also waits until redirected stderr has been fully
                // read, so no handler call can write after the log is closed below.
                process.WaitForExit();

                // When the process closes, check the errors output
                if (snapshotStreamError != null)
                {
                    snapshotStreamError.Close();
                }
                // The writer is cleared so the next grab opens a fresh one, and the log is then
                // deleted whatever ffmpeg reported, so it exists only while a grab runs.
                snapshotStreamError = null;

                //  Remove the error file
                System.IO.File.Delete(snapshotErrorFilename);

                // Now add in the properties desired
                WriteSnapshotFileProperties(tempFile, finalFile, sonarModel, comments);

            }
 
        }

        /// <summary>
        /// Loads the grabbed image, sets three metadata properties, saves it as PNG to finalFile
        /// and deletes tempFile. An unreadable or missing tempFile makes it return without writing
        /// anything; a failure setting any one property is ignored and the remaining ones are still
        /// tried.
        /// </summary>
        public static void WriteSnapshotFileProperties(string tempFile, string finalFile, string sonarModel, string comments)
        {
            Image img = null;
            try
            {
                img = Image.FromFile(tempFile);
            }
            catch (Exception)
            {
                return;                                      // If for some reason the file gets removed before this method can run
            }

            // PropertyItem has no public constructor, so the image's first existing item is reused
            // as a template; each block below overwrites its Id, Len and Value and SetPropertyItem
            // adds or replaces the property with that Id.
            System.Drawing.Imaging.PropertyItem pi = img.PropertyItems[0];
            byte[] bytes;

            try
            {
                //sonar model: 800
                bytes = System.Text.Encoding.UTF8.GetBytes(sonarModel);
                // Until the Type is changed for the comment, these items keep the Type of the
                // copied template item.
                pi.Id = 800;
                pi.Len = bytes.Length;
                pi.Value = bytes;
                img.SetPropertyItem(pi);
            }
            catch
            {
            }

            //software: 315 
            try
            {
                bytes = System.Text.Encoding.UTF8.GetBytes("TelvoLor");
                pi.Id = 315;
                pi.Len = bytes.Length;
                pi.Value = bytes;
                img.SetPropertyItem(pi);
            }
            catch
            {
            }

            //add some comments: 37510
            try
            {
                // The trailing NUL ends the text as the ASCII property type expects and is counted
                // in Len; 0x9286 is the 37510 named above.
                comments = comments + "\0";
                bytes = System.Text.Encoding.UTF8.GetBytes(comments);
                pi.Type = 2;  //ASCII type, comments field
                pi.Id = 0x9286;
                pi.Len = bytes.Length;
                pi.Value = bytes;
                img.SetPropertyItem(pi);
            }
            catch
            {
            }

            // Dispose must come before the delete because Image.FromFile keeps tempFile open for
            // the image's lifetime.
            img.Save(finalFile, System.Drawing.Imaging.ImageFormat.Png);
            img.Dispose();

            // Delete the temporary file
            System.IO.File.Delete(tempFile);
        }

        /// <summary>
        /// Runs on a thread-pool thread for each stderr line; a null Data marks end of stream and
        /// empty lines are skipped. On the first non-empty line of a grab it opens the log for
        /// appending and writes a blank line, the time and a header, then writes and flushes every
        /// line so the log stays current.
        /// </summary>
        private static void SnapshotErrorDataHandler(Object sendingProcess, DataReceivedEventArgs errLine)
        {
            if (!String.IsNullOrEmpty(errLine.Data))
            {
                if (!snapshotErrorsWritten)
                {
                    if (snapshotStreamError == null)
                    {
                        try
                        {
                            snapshotStreamError = new StreamWriter(snapshotErrorFilename, true);
                        }
                        catch (Exception ex)
                        {
                            // The header flag is still set below after a failed open, so later
                            // lines skip the open attempt and are dropped.
                            Console.WriteLine("Could not open error file '" + snapshotErrorFilename + "': " + ex.Message.ToString());
                        }
                    }
                    // (re)Write the Date/Time and a header cue for the output
                    if (snapshotStreamError != null)
                    {
                        snapshotStreamError.WriteLine();
                        snapshotStreamError.WriteLine(System.DateTime.Now.ToString());
                        snapshotStreamError.WriteLine("Net View error output:");
                    }
                    snapshotErrorsWritten = true;
                }
                // Write this current error output 

                if (snapshotStreamError != null)
                {
                    snapshotStreamError.WriteLine(errLine.Data);
                    snapshotStreamError.Flush();
                }
            }
        }

        // Video Process Methods 
        public static String CreateVideoFullErrorFileName(String videoFullFilename)
        {
            // Mirrors the snapshot naming, e.g. dir\vidcap_<stamp>.mkv becomes
            // dir\vidcap_errors_<stamp>.txt.
            String fullVideoErrorFileName;
            fullVideoErrorFileName = videoFullFilename;
            fullVideoErrorFileName = fullVideoErrorFileName.Replace("vidcap_","vidcap_errors_");
            fullVideoErrorFileName = fullVideoErrorFileName.Replace(".mkv",".txt");
            return fullVideoErrorFileName;
        }

        public static String CreateVideoFullFileName(String directory)
        {
            String fullVideoFilename;

            // Same local-time stamp as snapshots, to the second; ffmpeg picks the Matroska
            // container from the .mkv extension.
            fullVideoFilename = directory + @"\vidcap_" + string.Format("{0}", System.DateTime.Now.ToString("yyyy-MM-dd_HH.mm.ss")) + ".mkv";

            return fullVideoFilename;
        }


        // This method is used if we want to provide raw frames to the stdin of the video process
        public static void StartVideoCapture(IntPtr handle, enumImageryVideoFrameRate enumFrameRate, String directory, string customOptions)
        {
            // Starts a session where the caller pushes frames: ffmpeg reads raw rgb32 frames of
            // the window's size from stdin (-i -) and encodes them to the .mkv file. The size is
            // fixed here, so every later frame must match it.
            IntPtr hdcSrc = User32.GetWindowDC(handle);
            User32.RECT windowRect = new User32.RECT();
            User32.GetWindowRect(handle, ref windowRect);

            framecount = 0;
            
            // We need to specify these in order to satisfy the video.
            videoWidth = windowRect.right - windowRect.left;
            videoHeight = windowRect.bottom - windowRect.top;

            //The pathname for the video capture
            String fullVideoFilename = CreateVideoFullFileName(directory);

            // Create a text string containing all of the commands and options we want to use in our command
            //   to ffmpeg in order to capture what is displayed (only valid values are 2Hz, 10Hz, 24Hz and 30Hz)
            int freqNum = 30;
            // Each rate is a fraction over 1001, e.g. framerate30Hz gives 30000/1001, about 29.97
            // frames per second; any unlisted value takes the 24Hz case, 24000/1001, about 23.98.
            int freqDen = 1;
            String framerate;
            //
            switch (enumFrameRate)
            {
                case enumImageryVideoFrameRate.framerate2Hz:
                    freqNum = 2000;
                    freqDen = 1001;
                    break;
                case enumImageryVideoFrameRate.framerate10Hz:
                    freqNum = 10000;
                    freqDen = 1001;
                    break;
                case enumImageryVideoFrameRate.framerate30Hz:
                    freqNum = 30000;
                    freqDen = 1001;
                    break;
                case enumImageryVideoFrameRate.framerate24Hz:
                default:
                    freqNum = 24000;
                    freqDen = 1001;
                    break;
            }
            framerate = freqNum + "/" + freqDen;
            // For a 400 by 300 window at 30Hz: -y -f rawvideo -pix_fmt rgb32 -s 400x300 -r
            // 30000/1001 -i -; -y overwrites an existing output and yuv444p is the pixel format
            // written to the file.
            videoOptions = @" -y -f rawvideo -pix_fmt rgb32 -s " + videoWidth + "x" + videoHeight + " -r " + framerate + " -i - -pix_fmt yuv444p \"" + fullVideoFilename + "\"";

            // Custom options replace the defaults entirely and only the four $GUI...$ tokens are
            // filled in, the file name with quotes around it; a custom string must itself read
            // rawvideo from stdin for AddVideoFrame to work.
            if (customOptions != null)
            {
                videoOptions = customOptions;
                videoOptions = videoOptions.Replace("$GUIFRAMERATE$", framerate);
                videoOptions = videoOptions.Replace("$GUIFILENAME$", "\"" + fullVideoFilename + "\"");
                videoOptions = videoOptions.Replace("$GUIWIDTH$", videoWidth.ToString());
                videoOptions = videoOptions.Replace("$GUIHEIGHT$", videoHeight.ToString());
            }

            ProcessStartInfo startInfo = new ProcessStartInfo("ffmpeg.exe", videoOptions);
            startInfo.UseShellExecute = false;
            startInfo.ErrorDialog = false;
            startInfo.RedirectStandardError = false;
            // Stdin is redirected because frames are written to it; stderr is redirected by the
            // later assignment so its lines can go to the log.
            startInfo.RedirectStandardInput = true;
            startInfo.RedirectStandardOutput = false;
            startInfo.CreateNoWindow = true;

            videoErrorsWritten = false;
            videoErrorFilename = CreateVideoFullErrorFileName(fullVideoFilename);
            startInfo.RedirectStandardError = true;

            // We need to create a file for both the stdin and stderr
            videoProcess = new Process();
            videoProcess.StartInfo = startInfo;
            videoProcessStarted = videoProcess.Start();
            if (videoProcessStarted)
            {
                // The writer wraps ffmpeg's raw stdin stream, so frame bytes go out unchanged with
                // no text encoding.
                videoInputWriter = new BinaryWriter(videoProcess.StandardInput.BaseStream);

                videoProcess.ErrorDataReceived += new DataReceivedEventHandler(VideoErrorDataHandler);
                videoProcess.BeginErrorReadLine();
            }
        }


        /// <summary>
        /// Returns null when the frame was written or skipped, and the ffmpeg argument string when
        /// ffmpeg has already exited or the write throws, so the caller can report which options
        /// failed. It must follow StartVideoCapture, which sets videoProcess.
        /// </summary>
        public static String AddVideoFrame(Image image)
        {
            // First look and see if the videoProcess terminated, if so, return the options passed to FFMPEG
            if (videoProcess.HasExited)
            {
                String s = "Ffmpeg custom options = '" + videoOptions + "'\r\n";
                return s;
            }

            // Then in order to add a frame it must be running, we must have a BinaryWriter defined, and the image must be exactly the same size
            if(videoProcessStarted && videoInputWriter != null && image.Height == videoHeight && image.Width == videoWidth)
            {
                // Counted before the write, so a write that throws is counted too.
                framecount++;

                try
                {
                    byte[] buffer = imageToByteArray(image);
                    videoInputWriter.Write(buffer);
                }
                catch 
                {
                    String s = "Ffmpeg custom options = '" + videoOptions + "'\r\n";
                    return s;
                }
            }
            return null;
        }


        /// <summary>
        /// Copies the bitmap's pixels into a packed array, top row first, dropping any padding at
        /// the end of each row. For a 400 by 300 image in a 32-bit format: 4 bytes per pixel, 1600
        /// bytes per row, 480000 bytes in all, which is one rgb32 frame at 400x300. The argument
        /// must be a Bitmap or the cast throws.
        /// </summary>
        public static byte[] imageToByteArray(Image imageIn)
        {
            Bitmap img = (Bitmap)imageIn;
            Rectangle rect = new Rectangle(0, 0, img.Width, img.Height);
            System.Drawing.Imaging.BitmapData bmpData = img.LockBits(rect,
                System.Drawing.Imaging.ImageLockMode.ReadWrite, img.PixelFormat);
            int bitsPerPixel = Image.GetPixelFormatSize(img.PixelFormat);
            int bytesPerPixel = (bitsPerPixel / 8);
            int widthInBytes = img.Width * bytesPerPixel;
            int sizeInBytes = widthInBytes * img.Height;
            byte[] buffer = new byte[sizeInBytes];

            // Go get our byte arry for the pixel data
            int dataDest = 0;
            Int64 dataSource = bmpData.Scan0.ToInt64();
            // Stride is the distance between row starts and can exceed widthInBytes by padding, so
            // the source pointer advances by Stride while the destination advances by
            // widthInBytes.
            for (int j = 0; j < bmpData.Height; j++)
            {
                System.Runtime.InteropServices.Marshal.Copy(new IntPtr(dataSource), buffer, dataDest, widthInBytes);
                dataDest += widthInBytes;
                dataSource += bmpData.Stride;
            }

            // UnlockBits releases the lock taken above; the array is a separate copy and stays
            // valid afterwards.
            img.UnlockBits(bmpData);
            return buffer;
        }

        // This method is called to close the pipe to stdin and wait for the ffmpeg process to close out the video
        public static void StopVideoCapture(bool bNormalTermination)
        {

            // Closing ffmpeg's stdin ends its input, letting it finish and close the video file;
            // waiting before closing would block, since ffmpeg would keep waiting for frames.
            if (videoInputWriter != null)
            {
                videoInputWriter.Close();
            }

            if (videoProcess != null)
            {
                videoProcess.WaitForExit();
            }

            // Closed only after the wait, since stderr lines can arrive until ffmpeg exits.
            if (videoStreamError != null)
            {
                videoStreamError.Close();
            }

            // Clearing the fields ends the session; a Start method must run again before frames
            // are added.
            videoInputWriter = null;
            videoStreamError = null;
            videoProcess = null;

            // On an abnormal stop the log stays on disk for inspection; on a normal stop it is
            // deleted even if ffmpeg wrote errors to it.
            if (bNormalTermination)
            {
                //  Remove the error file
                System.IO.File.Delete(videoErrorFilename);
            }
        }

        // This method is used to grab the screen without specifying stdin for the child process
        public static void StartVideoScreenGrab(IntPtr handle, enumImageryVideoFrameRate enumFrameRate, String directory, string customOptions)
        {
            //The pathname for the video capture
            String fullVideoFilename = CreateVideoFullFileName(directory);

            // Here ffmpeg grabs the screen region itself, so no frames pass through this class;
            // stdin is still redirected so StopVideoScreenGrab can send a quit command. The region
            // is the window's full rectangle at its current position.
            IntPtr hdcSrc = User32.GetWindowDC(handle);
            User32.RECT windowRect = new User32.RECT();
            User32.GetWindowRect(handle, ref windowRect);
            videoWidth = windowRect.right - windowRect.left;
            videoHeight = windowRect.bottom - windowRect.top;
            Point pt = new Point(windowRect.left, windowRect.top);
            User32.ClientToScreen(handle, pt);

            // Create a text string containing all of the commands and options we want to use in our command
            //   to ffmpeg in order to capture what is displayed (only valid values are 2Hz, 10Hz, 24Hz and 30Hz)
            int freqNum = 30;
            int freqDen = 1;
            String framerate;
            //
            switch (enumFrameRate)
            {
                case enumImageryVideoFrameRate.framerate2Hz:
                    freqNum = 2000;
                    freqDen = 1001;
                    break;
                case enumImageryVideoFrameRate.framerate10Hz:
                    freqNum = 10000;
                    freqDen = 1001;
                    break;
                case enumImageryVideoFrameRate.framerate30Hz:
                    freqNum = 30000;
                    freqDen = 1001;
                    break;
                case enumImageryVideoFrameRate.framerate24Hz:
                default:
                    freqNum = 24000;
                    freqDen = 1001;
                    break;
            }
            framerate = freqNum + "/" + freqDen;

            // For a 400 by 300 window at (100, 50) with framerate10Hz: -f gdigrab -framerate
            // 10000/1001 -offset_x 100 -offset_y 50 -video_size 400x300 -i desktop.
            videoOptions = " -f gdigrab -framerate " + framerate + " -offset_x " + pt.X.ToString() + " -offset_y " + pt.Y.ToString() + " -video_size " + videoWidth.ToString() + "x" + videoHeight.ToString() + " -i desktop \"" + fullVideoFilename + "\"";
            // Custom options override the defaults as in StartVideoCapture, with the same four
            // tokens.
            if (customOptions != null)
            {
                videoOptions = customOptions;

                // We need to deal with tags in the string
                videoOptions = videoOptions.Replace("$GUIFRAMERATE$", framerate);
                videoOptions = videoOptions.Replace("$GUIFILENAME$", "\"" + fullVideoFilename + "\"");
                videoOptions = videoOptions.Replace("$GUIWIDTH$", videoWidth.ToString());
                videoOptions = videoOptions.Replace("$GUIHEIGHT$", videoHeight.ToString());
            }

            ProcessStartInfo startInfo = new ProcessStartInfo("ffmpeg.exe", videoOptions);
            startInfo.UseShellExecute = false;
            startInfo.ErrorDialog = false;
            startInfo.RedirectStandardError = false;
            startInfo.RedirectStandardInput = true;
            startInfo.RedirectStandardOutput = false;
            startInfo.CreateNoWindow = true;

            videoErrorsWritten = false;
            videoErrorFilename = CreateVideoFullErrorFileName(fullVideoFilename);
            startInfo.RedirectStandardError = true;

            // We need to create a file for both the stdin and stderr
            videoProcess = new Process();
            videoProcess.StartInfo = startInfo;
            videoProcessStarted = videoProcess.Start();
            if (videoProcessStarted)
            {
                // The writer is only used by StopVideoScreenGrab to send the quit key.
                videoInputWriter = new BinaryWriter(videoProcess.StandardInput.BaseStream);

                videoProcess.ErrorDataReceived += new DataReceivedEventHandler(VideoErrorDataHandler);
                videoProcess.BeginErrorReadLine();
            }
        }

        // This method is called to close the pipe to stdin and wait for the ffmpeg process to close out the video
        public static void StopVideoScreenGrab()
        {
            // Send the command to stop the video
            if (videoInputWriter != null)
            {
                // ffmpeg treats q read from its input as a request to stop and finish the output;
                // stdin is then closed and the wait lets it complete the file.
                videoInputWriter.Write("q");
                videoInputWriter.Write("\\n");
            }

            if (videoInputWriter != null)
            {
                videoInputWriter.Close();
            }

            if (videoProcess != null)
            {
                videoProcess.WaitForExit();
            }

            // Closed after the wait, as in StopVideoCapture, since stderr lines can arrive until
            // ffmpeg exits.
            if (videoStreamError != null)
            {
                videoStreamError.Close();
            }

            // Fields are cleared to end the session, and the log below is deleted on every stop,
            // whereas StopVideoCapture keeps it after an abnormal stop.
            videoInputWriter = null;
            videoStreamError = null;
            videoProcess = null;

            //  Remove the error file
            System.IO.File.Delete(videoErrorFilename);
        }

        /// <summary>
        /// Same logic as SnapshotErrorDataHandler for the video log: the header is written once per
        /// session because each Start method resets videoErrorsWritten, and the file is opened for
        /// appending.
        /// </summary>
        private static void VideoErrorDataHandler(Object sendingProcess, DataReceivedEventArgs errLine)
        {
            if (!String.IsNullOrEmpty(errLine.Data))
            {
                if (!videoErrorsWritten)
                {
                    if (videoStreamError == null)
                    {
                        try
                        {
                            videoStreamError = new StreamWriter(videoErrorFilename, true);
                        }
                        catch (Exception ex)
                        {
                            // After a failed open, later lines of this session are dropped rather
                            // than retried.
                            Console.WriteLine("Could not open error file '" + videoErrorFilename + "': " + ex.Message.ToString());
                        }
                    }
                    // (re)Write the Date/Time and a header cue for the output
                    if (videoStreamError != null)
                    {
                        videoStreamError.WriteLine();
                        videoStreamError.WriteLine(System.DateTime.Now.ToString());
                        videoStreamError.WriteLine("Net View error output:");
                    }
                    videoErrorsWritten = true;
                }
                // Write this current error output 
                if (videoStreamError != null)
                {
                    videoStreamError.WriteLine(errLine.Data);
                    videoStreamError.Flush();
                }
            }
        }

        public static void MinimizeWindow(IntPtr handle)
        {
            // SW_SHOWMINNOACTIVE minimizes the window without activating it, so focus stays where
            // it is.
            User32.ShowWindow(handle, User32.SW_SHOWMINNOACTIVE);
        }

    }
}
