/*
 * Command-line entry point that expects an option, an input path and an output path. With -c it
 * streams the input through LZRB_Encoder into a BitEncoder over the output file, and with -d it
 * hands both files to DecompressLZRB.decompress. Timings and errors go to standard error, and
 * usage problems print the usage text and exit with status 0.
 */
using System;
using System.IO;
using com.ixdalin.flashcompression.lzrb.encoder;
using com.ixdalin.flashcompression.util;

namespace com.ixdalin.flashcompression.lzrb
{
	
	public class LZRB
	{
		public static void  main(System.String[] args)
		{
			if (args.Length != 3)
			{
				printUsage();
				java.lang.System.exit(0);
			}

			// compareTo returns 0 only for an exact match; any other option falls through to the
			// usage text.
			if (java.lang.String.instancehelper_compareTo(args[0], "-c") == 0)
			{
                if (!new java.io.File(args[1]).exists())
                {
                    java.lang.System.err.println("error: file '" + args[1] + "' not found");
                    printUsage();
                    java.lang.System.exit(0);
                }
                // The handlers print the message and usage but do not exit. FileNotFoundException
                // is a subclass of IOException and still covers an output path that cannot be
                // created.
                try
				{
					SequentialFileReader fin = new SequentialFileReader(args[1]);
					BitEncoder impl = new BitEncoder(new java.io.BufferedOutputStream(new java.io.FileOutputStream(args[2])));
					// The timer starts after the streams are opened, and terminate runs after the
					// time is printed, so neither is counted.
					long startTime = java.lang.System.currentTimeMillis();
					new LZRB_Encoder().encode(fin, impl);
					java.lang.System.err.println("encoding time: " + (java.lang.System.currentTimeMillis() - startTime) + " ms");
					impl.terminate();
				}
				catch (java.io.FileNotFoundException io)
				{
					java.lang.System.err.println(java.lang.Throwable.instancehelper_getLocalizedMessage(io));
					printUsage();
				}
				catch (java.io.IOException io)
				{
					java.lang.System.err.println(java.lang.Throwable.instancehelper_getLocalizedMessage(io));
					printUsage();
				}
			}
			else if (java.lang.String.instancehelper_compareTo(args[0], "-d") == 0)
			{
                if (!new java.io.File(args[1]).exists())
                {
                    java.lang.System.err.println("error: file '" + args[1] + "' not found");
                    printUsage();
                    java.lang.System.exit(0);
                }
                try
				{
					long startTime = java.lang.System.currentTimeMillis();
					// decompress closes the output stream itself when it completes normally.
					DecompressLZRB.decompress(new java.io.FileInputStream(args[1]), new java.io.FileOutputStream(args[2]));
					java.lang.System.err.println("decompression time: " + (java.lang.System.currentTimeMillis() - startTime) + " ms");
				}
				catch (java.io.FileNotFoundException io)
				{
					java.lang.System.err.println(java.lang.Throwable.instancehelper_getLocalizedMessage(io));
					printUsage();
				}
				catch (java.io.IOException io)
				{
					java.lang.System.err.println(java.lang.Throwable.instancehelper_getLocalizedMessage(io));
					printUsage();
				}
			}
			else
			{
				printUsage();
			}
		}
		
		protected internal static void  printUsage()
		{
			java.lang.System.err.println("\nusage: \n" + "LZRB <option -d or -c> <input binary file> <output binary file>\n\n" + "where <option> is one of\n" + "-d decompress\n" + "-c compress\n\n" + "Version 1.0.0\nCopyright Example Corp., Germany, 2015\n" + "This tool compresses/decompresses binary input data as per the LZRB algorithm.");
		}
	}
}
