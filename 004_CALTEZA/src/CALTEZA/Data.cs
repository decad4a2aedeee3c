/*
 * Reads, queries and rewrites firmware image text files in Motorola S-record (.s19, in places
 * .mot) and Intel HEX form, working on each record's hex text and recomputing checksums with
 * jiaoyanhe whenever bytes change. The constructor stores the path and its last three characters,
 * and that suffix steers the format branches of many methods, including ones given other paths.
 * DataAreaArraylist turns a file into a flat list of contiguous address areas, and AddIsIn
 * re-parses the stored path into it for each range check made by GetContent, SaveModifiedFile and
 * CutFile. Modify patches record text in memory, and the save methods write results beside the
 * source under endings such as -modify, -cutfile and -compose.
 */
using System;
using System.IO;
using System.Collections;
using System.Text;
using System.Collections.Specialized;

namespace CALTEZA
{
	/// <summary>
	/// Holds one image file's path, size and suffix. The format branches of DataAreaArraylist,
	/// Trim, jiaoyanhe and the save methods follow the stored suffix even when they read another
	/// path, while GetContent and Modify test the last four characters of path_string and GetData
	/// those of its own argument.
	/// </summary>
	public class Data
	{
		/// <summary>
		/// Full path given to the constructor; CutFile replaces it with its argument. AddIsIn,
		/// GetContent and DataSegment parse this path, Modify picks its format from its extension,
		/// and SaveModifiedFile and GetData build their output names from it, so the file those see
		/// depends on the last CutFile call.
		/// </summary>
		public string path_string;
		/// <summary>
		/// Length in bytes of the file when the object was built, taken from the stream's Length
		/// through a string round-trip into int.
		/// </summary>
		public int size_int;
		/// <summary>
		/// Cached area list of path_string in start, end, start, end order; AddIsIn, DataSegment
		/// and CutFile overwrite it with a fresh DataAreaArraylist result each time they run.
		/// </summary>
		public ArrayList address_area_arraylist;
		/// <summary>
		/// Last three characters of the constructor path, compared case-sensitively: only the exact
		/// spellings tested ("s19"/"S19", "hex"/"HEX", and "mot"/"MOT" in DataAreaNull and
		/// DataArea_arraylist) enable a branch, so "Hex" enables none. CreatFile sets it to "s19".
		/// </summary>
		public string suffix_name_string;
        /// <summary>
        /// Threshold for DataAreaNull: a run of F characters longer than this, counted in hex
        /// digits (two per byte), marks a blank stretch.
        /// </summary>
        public int iLimite = 5000;

		/// <summary>
		/// Opens the file only to read its length and suffix; nothing is read through the reader,
		/// and both handles are closed before returning. A missing file makes the FileStream
		/// constructor throw.
		/// </summary>
		public Data(string file_path_string)// 打开文件构造函数
		{
			path_string=file_path_string;//文件路径
			FileStream file_open_stream = new FileStream(path_string,FileMode.Open, FileAccess.Read);
			StreamReader file_open_strem1 = new StreamReader(file_open_stream, System.Text.Encoding.GetEncoding("gb2312"));
			size_int=int.Parse(file_open_strem1.BaseStream.Length.ToString());//获取文件大小

			// Example: "app.s19" gives "s19". A path shorter than three characters makes Substring
			// throw.
			suffix_name_string=path_string.Substring(path_string.Length-3,3);//获取文件后缀名

			file_open_stream.Close();
			file_open_strem1.Close();
		}

		/// <summary>
		/// 获取文件数据区间
		/// </summary>
		/// <param name="filepath_string">文件全路径</param>
		/// <returns>返回数据区间，偶数位为起始地址，奇数位为结束地址</returns>
		public ArrayList DataAreaArraylist(string filepath_string)
		{
			// Walks the data records in file order: each record's start plus its data byte count
			// gives the address just past it, and when the next data record does not begin exactly
			// there the current area ends and a new one opens at that record. Starts are stored as
			// the record's own address digits, ends as 8-digit uppercase hex. Example: 16-byte S3
			// records at 00001000 and 00001010, then one at 00002000, give "00001000", "0000101F",
			// "00002000". The format follows suffix_name_string, not the extension of
			// filepath_string.
			ArrayList temp_area_arraylist = new ArrayList();
			// Any exception while opening or parsing, such as a line too short for a Substring,
			// ends the scan; the catch swallows it and the entries gathered so far are returned,
			// so callers get a partial or empty list rather than an error.
			try
			{


				FileStream file_inquiry_strema = new FileStream(filepath_string,FileMode.Open, FileAccess.Read);
				StreamReader file_inquiry_streamreadera = new StreamReader(file_inquiry_strema, System.Text.Encoding.GetEncoding("gb2312"));


				string readlin_string=file_inquiry_streamreadera.ReadLine();
				int temp_num=1;//用于AddressArea_arraylist写入起始地址计数
				int n=1;//用于AddressArea_arraylist写入结束地址计数
				int num=0;//s 起始行长度
				int j=0;//hex起始行长度
				// i stays 0 until an extended-address record is met, then holds 2 or 4 by its
				// type; the HEX path handles data lines only under the matching block, and with i
				// at 0 a data line is skipped.
				int i=0;
				string m=null;//hex 起始扩展地址


				while(readlin_string!=null)
				{
					// Blank or stub lines are skipped before any Substring so that the fixed
					// offsets below stay inside the line.
					if(readlin_string.Length<4)//行太短 不能读起始地址
					{
						readlin_string=file_inquiry_streamreadera.ReadLine();
						continue;
					}

					// S-record path: each pass takes one data record and then peeks at the next
					// one to decide whether the area continues.
					if(suffix_name_string=="s19"||suffix_name_string=="S19")
					{
						// S0 header and S7/S8/S9 termination records carry no data bytes and are
						// stepped over.
						if(readlin_string.Substring(0,2)=="S0"||readlin_string.Substring(0,2)=="S7"||readlin_string.Substring(0,2)=="S8"||readlin_string.Substring(0,2)=="S9")
						{
							readlin_string=file_inquiry_streamreadera.ReadLine();
							continue;
						}

						// num is the address width in bytes taken from the record type: S3 gives
						// 4, S2 gives 3, S1 gives 2. Any other type keeps the width of the
						// previous line.
						if(readlin_string.Substring(0,2)=="S3")//起始地址数据长度
						{
							num=4;
						}
						if(readlin_string.Substring(0,2)=="S2")
						{
							num=3;
						}
						if(readlin_string.Substring(0,2)=="S1")
						{
							num=2;
						}

						//开始读起始地址
						if(temp_num==1)//起始地址只要获取一次
						{

							// The first data record's address digits open the first area exactly
							// as written, e.g. "1000" for an S1 record; later starts come from the
							// contiguity check below.
							temp_area_arraylist.Add(readlin_string.Substring(4,2*num));//数据段起始地址
							temp_num++;

						}

						string strdata=readlin_string.Substring(4,2*num);
						uint start_address=Convert.ToUInt32(readlin_string.Substring(4,2*num),16);//数据段起始地址
						// The count byte covers address, data and checksum, so data bytes = count
						// - num - 1. Example: an S3 count of 0x15 = 21 gives 21 - 4 - 1 = 16 data
						// bytes.
						uint length=Convert.ToUInt32(readlin_string.Substring(2,2),16)-Convert.ToUInt32(num)-1;//每一行数据长度
						// Reads ahead; the loop below skips blank lines so the comparison sees
						// either a real record or the end of file.
						readlin_string=file_inquiry_streamreadera.ReadLine();//读文件的下一行

						//以下读不到数据，要读文件的下两行
						while(readlin_string!=null&&readlin_string.Length<4)
						{
							readlin_string=file_inquiry_streamreadera.ReadLine();
						}

						// At end of file the open area closes at its last byte, start + length -
						// 1; the continue re-tests the outer loop, which stops on the null line.
						if(readlin_string==null)//遇到文件结束符
						{
							temp_area_arraylist.Add(Convert.ToString(start_address+length-1,16).PadLeft(8,'0').ToUpper());//数据段结束地址
							continue;
						}


						// A termination record also closes the area. The continue hands that line
						// back to the outer loop, which skips it as a non-data record.
						if(readlin_string.Substring(0,2)=="S7"||readlin_string.Substring(0,2)=="S8"||readlin_string.Substring(0,2)=="S9")
						{
							temp_area_arraylist.Add(Convert.ToString(start_address+length-1,16).PadLeft(8,'0').ToUpper());//数据段结束地址
							continue;
						}

						// The peeked record is not consumed: when it is contiguous (start + length
						// equals its address) nothing is added and the area grows; otherwise the
						// current end and the peeked start are appended. The outer loop then
						// treats the peeked line as the current one. Example: 16 bytes at 0x1000
						// followed by a record at 0x1020 add "0000100F" and "00001020".
						string strdata2=readlin_string.Substring(4,2*num);
						uint next_start_address=Convert.ToUInt32(readlin_string.Substring(4,2*num),16);
						if(start_address+length==next_start_address)
                        {
                        }
                        else
                        {
                            temp_area_arraylist.Add(Convert.ToString(start_address+length-1,16).PadLeft(8,'0').ToUpper());//数据段结束地址

                            n++;
                            temp_area_arraylist.Add(strdata2);

                            n++;
                        }

					}
					// Intel HEX path. A record is ':' + 2-digit byte count + 4-digit offset +
					// 2-digit type + data + 2-digit checksum, so index 8 is the second type digit
					// and index 9 the first data digit.
					if(suffix_name_string=="HEX"||suffix_name_string=="hex")
					{
						//以下是非数据头行的处理
						// Other record types, and data lines met before any extended-address record,
						// are passed over.
						if(readlin_string.Substring(8,1)!="1"&&readlin_string.Substring(8,1)!="2"&&readlin_string.Substring(8,1)!="4"&&(i==0||readlin_string.Substring(8,1)!="0"))
						{
							readlin_string=file_inquiry_streamreadera.ReadLine();
							continue;
						}
						// Type 01 end-of-file records are stepped over.
						if(readlin_string.Substring(8,1)=="1")
						{
							readlin_string=file_inquiry_streamreadera.ReadLine();
							continue;
						}

						// Type 02 (extended segment): only the first data digit is kept in m and
						// placed before each 4-digit offset, so m "1" with offset "2000" gives
						// 0x12000. The record is consumed and the following line examined.
						if(readlin_string.Substring(8,1)=="2")
						{
							j=1;
							m=readlin_string.Substring(9,1);
							i=2;

							readlin_string=file_inquiry_streamreadera.ReadLine();
						}


						// Under type 02 addressing, the first line after the extended record also
						// supplies the first area start if none is stored yet.
						if(i==2)
						{
							if(temp_num==1)
							{
								temp_area_arraylist.Add(m+readlin_string.Substring(3,4));//数据段起始地址
								temp_num++;
							}
							// For a data record the byte count is the data length itself, since
							// HEX counts leave out address and checksum.
							if(readlin_string.Substring(8,1)=="0")
							{
								string strdata=readlin_string.Substring(3,4);
								uint start_add=Convert.ToUInt32(m+strdata,16);
								uint length=Convert.ToUInt32(readlin_string.Substring(1,2),16);//每一行数据长度


								readlin_string=file_inquiry_streamreadera.ReadLine();


								// A missing next line, an end-of-file record or a start-address
								// record (type 03 or 05, written before the end) closes the last
								// area.
								if(readlin_string==null||readlin_string.Substring(8,1)=="1"||readlin_string.Substring(8,1)=="3"||readlin_string.Substring(8,1)=="5")//遇到文件结束符
								{
									temp_area_arraylist.Add(Convert.ToString(start_add+length-1,16).PadLeft(8,'0').ToUpper());//数据段结束地址
									continue;
								}

								// A further type 02 record between two data lines only replaces m;
								// it is consumed so the comparison uses the data line after it.
								if(readlin_string.Substring(8,1)=="2")
								{
									m=readlin_string.Substring(9,1);
									j=1;
									i=2;

									readlin_string=file_inquiry_streamreadera.ReadLine();
								}

								// Contiguity uses the full address, m plus offset; a gap closes
								// the area at start + length - 1 and opens a new one at the next
								// record, which stays unconsumed for the next pass.
								string strdata1=readlin_string.Substring(3,4);
								uint next_start_add=Convert.ToUInt32(m+strdata1,16);

								if(start_add+length==next_start_add)
								{

								}
								else
								{
									temp_area_arraylist.Add(Convert.ToString(start_add+length-1,16).PadLeft(8,'0').ToUpper());//数据段结束地址

									n++;

									temp_area_arraylist.Add(m+strdata1);

									n++;
								}

							}
						}

						// Type 04 (extended linear): the byte count j, 2 in the usual record, sets
						// how many data digits form m, so m "0800" with offset "1000" gives
						// 0x08001000.
						if(readlin_string.Substring(8,1)=="4")
						{
							j=Convert.ToInt32(readlin_string.Substring(1,2),16);
							m=readlin_string.Substring(9,j*2);
							i=4;

							readlin_string=file_inquiry_streamreadera.ReadLine();
						}

						// Same start capture and contiguity logic as the type 02 block, with the
						// wider m.
						if(i==4)
						{
							if(temp_num==1)
							{

								temp_area_arraylist.Add(m+readlin_string.Substring(3,4));//数据段起始地址

								temp_num++;
							}
							if(readlin_string.Substring(8,1)=="0")
							{
								string strdata=readlin_string.Substring(3,4);
								uint start_add=Convert.ToUInt32(m+strdata,16);
								uint length=Convert.ToUInt32(readlin_string.Substring(1,2),16);//每一行数据长度


								readlin_string=file_inquiry_streamreadera.ReadLine();


								if(readlin_string==null||readlin_string.Substring(8,1)=="1"||readlin_string.Substring(8,1)=="3"||readlin_string.Substring(8,1)=="5")//遇到文件结束符
								{
									temp_area_arraylist.Add(Convert.ToString(start_add+length-1,16).PadLeft(8,'0').ToUpper());//数据段结束地址
									continue;
								}
								else
								{
									// A type 04 record between two data lines replaces m before
									// the next address is built. Example: a 16-byte record at
									// 0800FFF0, then a 04 record carrying 0801 and a record at
									// offset 0000, gives 0x08010000, which equals 0x0800FFF0 +
									// 0x10, so the area continues.
									if(readlin_string.Substring(8,1)=="4")
									{
										j=Convert.ToInt32(readlin_string.Substring(1,2),16);
										m=readlin_string.Substring(9,j*2);

										readlin_string=file_inquiry_streamreadera.ReadLine();
									}


									string strdata1=readlin_string.Substring(3,4);
									uint next_start_add=Convert.ToUInt32(m+strdata1,16);

									if(start_add+length==next_start_add)
									{

									}
									else
									{
										temp_area_arraylist.Add(Convert.ToString(start_add+length-1,16).PadLeft(8,'0').ToUpper());//数据段结束地址

										n++;

										temp_area_arraylist.Add(m+strdata1);

										n++;
									}
								}

							}
						}

					}
				}


				file_inquiry_strema.Close();file_inquiry_streamreadera.Close();
				return temp_area_arraylist;

			}
			catch(Exception)
			{
			}
			return temp_area_arraylist;
		}
		
		/// <summary>
		/// 去除一般编程语言中的换行符，对文件进行去换行处理
		/// </summary>
		/// <param name="file_path_string">文件全路径</param>
		public void Trim(string file_path_string)
		{
			// Reads every line of the given file, strips leading and trailing whitespace, and
			// writes the lines in the same order to a sibling file. The output type follows
			// suffix_name_string rather than the argument's extension, and with any other suffix
			// nothing is written.
			FileStream file_trim_strema = new FileStream(file_path_string,FileMode.Open, FileAccess.Read);
			StreamReader file_trim_strema_read = new StreamReader(file_trim_strema, System.Text.Encoding.GetEncoding("gb2312"));
			StringCollection temp_collection=new StringCollection();
			string temp_line_string;
			while((temp_line_string=file_trim_strema_read.ReadLine())!=null)
			{
				if(temp_line_string.Trim()!=null)
				{
					temp_collection.Add(temp_line_string.Trim());
				}
			}

			file_trim_strema_read.Close();file_trim_strema.Close();

			// The collection is copied to an array so the write loop can index it.
			string[] string_array=new string[temp_collection.Count];
			temp_collection.CopyTo(string_array,0);
			if(suffix_name_string=="HEX"||suffix_name_string=="hex")
			{
				// The last four characters are replaced, so "app.hex" becomes "app-trim.hex"; an
				// existing file of that name is overwritten because append is false.
				StreamWriter savefile_write = new StreamWriter(file_path_string.Remove(file_path_string.Length-4,4) + "-trim.hex",false); 
			
				// num counts down from Count while i stays at Count, so i - num walks indices 0 to
				// Count - 1 in file order; for an empty input the output file is still created,
				// with no lines.
				int num=temp_collection.Count,i=num;
				while(num!=0)
				{
					savefile_write.WriteLine(string_array[i-num]);
					num--;
				}				
				savefile_write.Close();
			}
			if(suffix_name_string=="S19"||suffix_name_string=="s19")
			{
				StreamWriter savefile_write = new StreamWriter(file_path_string.Remove(file_path_string.Length-4,4) + "-trim.s19",false); 
			
				int num=temp_collection.Count,i=num;
				while(num!=0)
				{
					savefile_write.WriteLine(string_array[i-num]);
					num--;
				}				
				savefile_write.Close();
			}
		}

		/// <summary>
		/// 读取文件中的数据
		/// </summary>
		/// <param name="start_add_string">起始地址：8位16进制</param>
		/// <param name="size_int">数据单元字节长度</param>
		/// <param name="num">待读取数据数量</param>
		/// <param name="content">数组，用于存储读取得到的数据</param>
		/// <returns></returns>
		public int GetContent(string start_add_string, int size_int, int num, string[] content)
		{
			//  判断起始地址长度

			if (start_add_string.Length == 8)
			{
				// Checks run in the order length (1), characters (3), then area membership (2);
				// the file is opened only after all three pass.
				foreach(char single_char in start_add_string)
				{
					// Accepts 0-9, A-F and a-f.
					if (!((single_char >= '0' && single_char <= '9') || (single_char >= 'A' && single_char <= 'F') || (single_char >= 'a' && single_char <= 'f')))
					{
						return 3;//非法字符 
					}
				}
				uint start_add_uint=Convert.ToUInt32(start_add_string,16);		
				
				// AddIsIn re-parses path_string into areas on each call, so the check reflects the
				// file as it is on disk now.
				bool result=AddIsIn(start_add_uint);

				if(result!=true)
				{					
					return 2;//存在不存在的地址
				}
				// Data is read from the stored path_string, so a CutFile call that changed it also
				// changes which file is read here.
				FileStream file_read_strema = new FileStream(path_string,FileMode.Open, FileAccess.Read);
				StreamReader file_read_strema_read = new StreamReader(file_read_strema, System.Text.Encoding.GetEncoding("gb2312"));
				// In the HEX path the one-space start value lets the loop enter; it is too short
				// to match, and the first real line is read at the bottom of the loop. The
				// S-record path overwrites it straight away.
				string temp_line_string=" ";
				// Only a ".hex" or ".HEX" extension takes this branch. Every other extension is
				// read as S3 records.
				if(path_string.Substring(path_string.Length-4,4) == ".hex" || path_string.Substring(path_string.Length-4,4) == ".HEX")
				{
					while(temp_line_string != null)
					{
						if(temp_line_string.Length > 13)
						{
							// Looks for the type 04 record whose 4-digit value equals the upper 16
							// bits of the address; 0x08001234 needs a record carrying 0800. Here
							// indexes 7-8 hold the whole type.
							if(temp_line_string.Substring(7,2) == "04"  &&  Convert.ToInt32(temp_line_string.Substring(9,4),16) == (int)(start_add_uint>>16))//扩展段类型04
							{
								while(temp_line_string != null)
								{
                                    temp_line_string = file_read_strema_read.ReadLine();
									// Finds the data record whose window holds the low 16 bits:
									// the byte offset (address & 0xFFFF) minus the record offset
									// must be below the byte count. The values are uint, so an
									// address below the record's offset wraps to a large number
									// and fails the < test, which is what excludes it.
									if(temp_line_string.Substring(7,2) == "00" && (start_add_uint&0xFFFF)-Convert.ToUInt32(temp_line_string.Substring(3,4),16) >= 0 && (start_add_uint&0xFFFF)-Convert.ToUInt32(temp_line_string.Substring(3,4),16) < Convert.ToUInt32(temp_line_string.Substring(1,2),16))	//数据段类型00，找到起始地址
									{
										int p=0;
										// Copies units of size_int bytes (2 * size_int hex
										// characters) from the first record, starting at character
										// 9 plus twice the byte offset, while a whole unit fits
										// before the 2-character checksum and fewer than num are
										// taken. Example: byte offset 4 and size_int 2 put the
										// first unit at characters 17-20.
										while((9+2*((start_add_uint&0xFFFF)-Convert.ToUInt32(temp_line_string.Substring(3,4),16)))+size_int*2*p+size_int*2 <= temp_line_string.Length-2 && p < num)	//赋值
										{
											content[p] = temp_line_string.Substring(Convert.ToInt32((9+2*((start_add_uint&0xFFFF)-Convert.ToUInt32(temp_line_string.Substring(3,4),16)))+size_int*2*p),size_int*2);
											p++;
										}
										// Remaining units come from the following data records,
										// each read from its first data character; temp_int1 holds
										// p at the start of the record so p - temp_int1 counts
										// units within it. Lines shorter than 11 characters or not
										// of type 00 are passed over, and the end of file stops
										// the copy with fewer than num entries filled.
										while(p < num)
										{
											int temp_int1=p;
											temp_line_string = file_read_strema_read.ReadLine();
											if(temp_line_string == null)
											{
												break;
											}
											if(temp_line_string.Length < 11 || temp_line_string.Substring(7,2) != "00")
											{
												continue;
											}
											while((9+size_int*2*(p-temp_int1))+size_int*2 <= temp_line_string.Length-2 && p<num)	//赋值
											{
												content[p] = temp_line_string.Substring(9+size_int*2*(p-temp_int1),size_int*2);
												p++;
											}
										}
										// After the copy the inner search stops; the outer scan
										// keeps reading lines until the end of file.
										break;
									}
								}
							}
						}
						temp_line_string = file_read_strema_read.ReadLine();
					}
				}
				else
				{

					temp_line_string = file_read_strema_read.ReadLine();
					while(temp_line_string != null)
					{
						if(temp_line_string.Length > 12)
						{
							// S3 only: the data window is count - 5 bytes (4 address bytes and 1
							// checksum byte), data starts at character 12, and the same uint wrap
							// rejects addresses below the record.
							if(temp_line_string.Substring(0,2) == "S3" && (start_add_uint-Convert.ToUInt32(temp_line_string.Substring(4,8),16)) >= 0 && (start_add_uint-Convert.ToUInt32(temp_line_string.Substring(4,8),16)) < Convert.ToUInt32(temp_line_string.Substring(2,2),16)-5)	//数据段类型S3，找到起始地址
							{
								int p=0;
								while((12+Convert.ToInt32((2*(start_add_uint-Convert.ToUInt32(temp_line_string.Substring(4,8),16)))))+size_int*2+size_int*2*p <= temp_line_string.Length-2 && p < num)	//赋值
								{
									content[p] = temp_line_string.Substring(Convert.ToInt32(12+2*(start_add_uint-Convert.ToUInt32(temp_line_string.Substring(4,8),16))+size_int*2*p),size_int*2);
									p++;
								}
								// Continuation records are read from character 12 without checking
								// their type.
								while(p < num)
								{
									int temp_int1=p;
									temp_line_string = file_read_strema_read.ReadLine();
									if(temp_line_string == null)
									{
										break;
									}
									while((12+size_int*2*(p-temp_int1))+size_int*2 <= temp_line_string.Length-2 && p < num)	//赋值
									{
										content[p] = temp_line_string.Substring(12+size_int*2*(p-temp_int1),size_int*2);
										p++;
									}
								}
								break;
							}
						}
						temp_line_string = file_read_strema_read.ReadLine();
					}
				}
				file_read_strema.Close();
				// 0 comes back once the scan ends, whether or not a matching record was found;
				// entries of content that were not filled keep their previous values.
				return 0;//获取数据成功

			}
			else
			{
				return 1;	//待获取数据地址长度不等于8
			}
		}

		/// <summary>
		/// 修改单个文件字符
		/// </summary>
		/// <param name="start_add_string">起始地址</param>
		/// <param name="modify_string">修改的字符</param>
		/// <param name="filepath_string">文件路径</param>
		/// <returns></returns>
		private StringCollection Modify(string start_add_string,string modify_string,string filepath_string)
		{
			// Returns the whole file as a list of lines with the hex digits of modify_string
			// written over the bytes from start_add_string on, each touched record getting a new
			// checksum from jiaoyanhe. Nothing is written to disk here; callers save the list. The
			// format comes from the last four characters of path_string, while the lines come from
			// filepath_string.
			FileStream file_open_stream = new FileStream(filepath_string,FileMode.Open, FileAccess.Read);
			StreamReader file_open_strem1 = new StreamReader(file_open_stream, System.Text.Encoding.GetEncoding("gb2312"));
			StringCollection comparecollection=new StringCollection();

			uint start_add=Convert.ToUInt32(start_add_string,16);
			string readline_string=" ";
			// modify_length counts hex characters still to write, two per byte.
			int modify_length=modify_string.Length;

			if(path_string.Substring(path_string.Length-4,4) == ".hex" || path_string.Substring(path_string.Length-4,4) == ".HEX")
			{
				// DD holds the upper four address digits from the latest type 04 record; before
				// any such record it is null and the 4-digit offset alone forms the address.
				string DD=null;
				while(readline_string != null)
				{
					// Lines of 10 characters or fewer are neither parsed nor copied into the
					// result; the usual 11-character end-of-file record passes this test and is
					// kept.
					if(readline_string.Length > 10)//判断读到的数据长度，太短为文件结束行
					{
						if(readline_string.Substring(8,1) == "4")//判断高16为地址
						{
                            DD = readline_string.Substring(9,4);
						}
						uint temp=Convert.ToUInt32(DD+readline_string.Substring(3,4),16);
						// A type 00 record is the target when start_add lies within its byte count
						// from its full address.
						if(readline_string.Substring(7,2) == "00" && start_add >= temp && start_add-temp < Convert.ToUInt32(readline_string.Substring(1,2),16))//判断数据段类型，判断数据是否在段内
						{
							while(modify_length > 0)
							{
								temp=Convert.ToUInt32(DD+readline_string.Substring(3,4),16);
								int tempp=Convert.ToInt32(start_add-temp);//偏移
								// When the rest of this record from the offset holds all remaining
								// bytes, modify_length characters are replaced in place and the
								// checksum rebuilt from the line minus its old last two
								// characters; subtracting the record's remaining characters then
								// drives modify_length to zero or below and ends the loop.
								// Example: count 0x10, offset 4, "AABB": 12 bytes remain, 4
								// characters are replaced at 17, and modify_length becomes 4 - 24
								// = -20.
								if(Convert.ToInt32(readline_string.Substring(1,2),16)-tempp >= modify_length/2)
								{
									string string1 = readline_string.Remove(9+tempp*2,modify_length);
									string string2 = string1.Insert(9+tempp*2,modify_string);
									string temp3 = jiaoyanhe(string2.Remove(string2.Length-2));
									readline_string = string2.Remove(string2.Length-2) + temp3;
									modify_length = modify_length - (Convert.ToInt32(readline_string.Substring(1,2),16)*2 - tempp*2);
								}
								else
								{
									// Otherwise the record is filled from the offset to its end
									// with the leading part of modify_string, that part is
									// removed, and start_add moves past the bytes written so the
									// next record's offset is 0 when it follows on. Example: count
									// 0x10, offset 14 and 8 characters: 2 bytes fit, 4 characters
									// are written, 4 remain, and start_add grows by 2.
									string string1 = readline_string.Remove(9+tempp*2,Convert.ToInt32(readline_string.Substring(1,2),16)*2 - tempp*2);
									string string2 = string1.Insert(9+tempp*2,modify_string.Substring(0,(Convert.ToInt32(readline_string.Substring(1,2),16)-tempp)*2));
									string temp3 = jiaoyanhe(string2.Remove(string2.Length-2));
									readline_string = string2.Remove(string2.Length-2) + temp3;
									modify_length = modify_length - (Convert.ToInt32(readline_string.Substring(1,2),16)*2 - tempp*2);
									modify_string = modify_string.Remove(0,(Convert.ToInt32(readline_string.Substring(1,2),16)-tempp)*2);
									start_add += Convert.ToUInt32(readline_string.Substring(1,2),16)-Convert.ToUInt32(tempp);
								}
								// The patched record is stored and the next line read; a type 04
								// record in between updates DD and is copied through unchanged.
								comparecollection.Add(readline_string);
								readline_string = file_open_strem1.ReadLine();
								if(readline_string.Substring(8,1) == "4")//判断高16为地址
								{
									DD = readline_string.Substring(9,4);
									comparecollection.Add(readline_string);
									readline_string = file_open_strem1.ReadLine();
								}
							}
						}
						// After a patch this adds the line that ended the loop, still unpatched;
						// otherwise it adds the current line as read.
						comparecollection.Add(readline_string);
					}		
					readline_string = file_open_strem1.ReadLine();
				}			
			}


			// S-record path: only S3 records are parsed and patched; any other record of 10 or
			// more characters is copied unchanged and shorter lines are dropped.
			if(path_string.Substring(path_string.Length-4,4) == ".s19" || path_string.Substring(path_string.Length-4,4) == ".S19")
			{
				while(readline_string!=null)
				{
					if(readline_string.Length < 10)
					{
						readline_string = file_open_strem1.ReadLine();
						continue;
					}
					if(readline_string.Substring(0,2) == "S3")//起始地址数据长度
					{
						uint temp=Convert.ToUInt32(readline_string.Substring(4,8),16);
						// Target test: start_add lies inside the record's data, count - 5 bytes
						// from its 8-digit address.
						if(readline_string.Substring(0,2) == "S3" && start_add >= temp && Convert.ToUInt32(start_add-temp) < Convert.ToUInt32(readline_string.Substring(2,2),16)-5)//判断数据段类型，判断数据是否在段内
						{
							// Patching runs over consecutive S3 records while characters remain,
							// with the same two cases as the HEX path but data at character 12 and
							// count * 2 - 10 data characters per record. Example: count 0x15,
							// offset 0 and 40 characters: 16 bytes fit, 32 characters are written,
							// and 8 carry into the next record.
							while(modify_length > 0 && readline_string.Substring(0,2) == "S3")
							{
								temp=Convert.ToUInt32(readline_string.Substring(4,8),16);
								int tempp=Convert.ToInt32(start_add-temp);//偏移
								if(Convert.ToInt32(readline_string.Substring(2,2),16)-5-tempp >= modify_length/2)
								{
									string string1 = readline_string.Remove(12+tempp*2,modify_length);
									string string2 = string1.Insert(12+tempp*2,modify_string);
									string temp3 = jiaoyanhe(string2.Remove(string2.Length-2));
									readline_string = string2.Remove(string2.Length-2,2) + temp3;
									modify_length = modify_length - (Convert.ToInt32(readline_string.Substring(2,2),16)*2 - 10 - tempp*2);
								}
								else
								{
									string string1 = readline_string.Remove(12+tempp*2,Convert.ToInt32(readline_string.Substring(2,2),16)*2 - 10 - tempp*2);
									string string2 = string1.Insert(12+tempp*2,modify_string.Substring(0,(Convert.ToInt32(readline_string.Substring(2,2),16)-5-tempp)*2));
									string temp3 = jiaoyanhe(string2.Remove(string2.Length-2));
									readline_string = string2.Remove(string2.Length-2,2) + temp3;
									modify_length = modify_length - (Convert.ToInt32(readline_string.Substring(2,2),16)*2 - 10 - tempp*2);
									modify_string = modify_string.Remove(0,(Convert.ToInt32(readline_string.Substring(2,2),16)-5-tempp)*2);
									start_add += Convert.ToUInt32(readline_string.Substring(2,2),16)-5-Convert.ToUInt32(tempp);
								}
								comparecollection.Add(readline_string);
								readline_string = file_open_strem1.ReadLine();
							}
						}
					}
					// Adds the current line: a non-S3 record, an S3 record outside the target, or
					// the record that ended the patch loop.
					comparecollection.Add(readline_string);
					readline_string = file_open_strem1.ReadLine();
				}
			}

			file_open_strem1.Close();file_open_stream.Close();
			return comparecollection;
		}

		/// <summary>
		/// 保存修改数据后的文件
		/// </summary>
		/// <param name="start_add_string">起始地址</param>
		/// <param name="modify_string">修改的数据信息</param>
		/// <param name="filepath_string">原始文件完整路径</param>
		/// <returns>返回所有”结果“</returns>
		public int SaveModifiedFile(string start_add_string,string modify_string,string filepath_string)
		{
			// Accepts an 8-digit address with a non-empty, even-length data string; the checks
			// then run in the order address characters (4), data characters (5), start in an area
			// (2), last byte in an area (3), and only after that is Modify called and the result
			// saved.
			if(start_add_string.Length==8 && modify_string.Length >= 2 && modify_string.Length%2==0)
			{
				foreach(char single_char in start_add_string)
				{
					if (!((single_char >= '0' && single_char <= '9') || (single_char >= 'A' && single_char <= 'F') || (single_char >= 'a' && single_char <= 'f')))
					{

						return 4;//起始地址中有非法字符
					}
				}
				foreach(char single_char in modify_string)
				{
					if (!((single_char >= '0' && single_char <= '9') || (single_char >= 'A' && single_char <= 'F') || (single_char >= 'a' && single_char <= 'f')))
					{
						return 5;//修改的数据串中有非法字符
					}
				}

				uint start_add=Convert.ToUInt32(start_add_string,16);
				// AddIsIn re-reads path_string each time, so both range checks are made against
				// the stored path even though Modify reads filepath_string.
				bool result=AddIsIn(start_add);

				if(result!=true)
				{					
					return 2;//存在不存在的地址
				}

				// The end test checks the address of the last byte the patch writes.
				result=AddIsIn(start_add + Convert.ToUInt32(modify_string.Length/2) - 1);

				// Example: start 00001000 with "AABBCC" (3 bytes) tests 00001002.
				if(result!=true)
				{					
					return 3;//起始地址+数据串超出整个文件地址
				}

				StringCollection comparecollection=new StringCollection();

				// Modify builds the patched line list from filepath_string.
				comparecollection=Modify(start_add_string,modify_string,filepath_string);

				string[] string_array=new string[comparecollection.Count];
				comparecollection.CopyTo(string_array,0);
				int string_arraynum=comparecollection.Count;


				if(suffix_name_string=="hex"||suffix_name_string=="HEX")//如果是hex文件  save
				{
					// The output name comes from path_string: "app.hex" gives "app-modify.hex",
					// overwritten if present, and the source file keeps its content.
					StreamWriter savefile_write = new StreamWriter(path_string.Remove(path_string.Length-4,4) + "-modify.hex",false); 
					
					int num=string_arraynum,i=num;
					while(num!=0)
					{
						savefile_write.WriteLine(string_array[i-num]);
						num--;
					}				
					savefile_write.Close();
				}
				if(suffix_name_string=="s19"||suffix_name_string=="S19")//如果是s19文件  save
				{


					StreamWriter savefile_write = new StreamWriter(path_string.Remove(path_string.Length-4,4) + "-modify.s19",false); 
					
					int num=string_arraynum,i=num;
					while(num!=0)
					{
						savefile_write.WriteLine(string_array[i-num]);
						num--;
					}				
					savefile_write.Close();
				}
				// 0 means the run got past every check; with a suffix other than the tested
				// spellings no file is written and 0 is still returned.
				return 0;
			}
			else
			{
				return 1;	//修改的数据串长度必须为偶数
			}
		}

		/// <summary>
		/// 保存组合之后的文件
		/// </summary>
		/// <param name="String_Collection">组合信息集合类，支持访问字符串集合的主要类</param>
		/// <param name="path_string">原始文件的完整路径</param>
		private void SaveCompose(StringCollection String_Collection,string path_string)
		{
			// Writes a line list as the combined image. A path already ending in "-compose.s19" or
			// "-compose.hex" is overwritten; otherwise the extension is replaced, so "app.s19"
			// gives "app-compose.s19". SaveComposeFile relies on this: after its first partial
			// pass it points filepath1_string at the compose file, so later passes read and
			// rewrite the same output.
			string[] string_array=new string[String_Collection.Count];
			String_Collection.CopyTo(string_array,0);
			int string_Number=String_Collection.Count;
			if(suffix_name_string=="s19"||suffix_name_string=="S19")//如果是s19文件  save
			{
				// Length above 12 guards the Substring; the comparison is case-sensitive, so only
				// the lower-case ending is recognized.
				if(path_string.Length>12 && path_string.Substring(path_string.Length-12,12)=="-compose.s19")
				{
					StreamWriter savefile_write = new StreamWriter(path_string,false);
					int num=string_Number,i=num;
					while(num!=0)
					{
						savefile_write.WriteLine(string_array[i-num]);
						num--;
					}
					savefile_write.Close();
				}
				else
				{
					StreamWriter savefile_write = new StreamWriter(path_string.Remove(path_string.Length-4,4) + "-compose.s19",false); 
					int num=string_Number,i=num;
					while(num!=0)
					{
						savefile_write.WriteLine(string_array[i-num]);
						num--;
					}				
					savefile_write.Close();
				}
			}
			if(suffix_name_string=="HEX"||suffix_name_string=="hex")
			{
				if(path_string.Length>12 && path_string.Substring(path_string.Length-12,12)=="-compose.hex")
				{
					StreamWriter savefile_write = new StreamWriter(path_string,false);
					int num=string_Number,i=num;
					while(num!=0)
					{
						savefile_write.WriteLine(string_array[i-num]);
						num--;
					}
					savefile_write.Close();
				}
				else
				{
					StreamWriter savefile_write = new StreamWriter(path_string.Remove(path_string.Length-4,4) + "-compose.hex",false); 
					int num=string_Number,i=num;
					while(num!=0)
					{
						savefile_write.WriteLine(string_array[i-num]);
						num--;
					}
					savefile_write.Close();
				}
			}

		}

		/// <summary>
		/// 文件组合，文件1是基准，文件2在文件1中的组合
		/// </summary>
		/// <param name="filepath1_string">文件1完整路径</param>
		/// <param name="filepath2_string">文件2完整路径</param>
		/// <returns>返回文件组合的状态</returns>
		public int SaveComposeFile(string filepath1_string,string filepath2_string)
		{


			// Merges file 2, expected to hold a single contiguous area, into file 1 without
			// changing either source: bytes that overlap file 1's areas are patched through
			// Modify, and bytes outside them are spliced in as file 2's records between file 1's
			// records by address. Returns 3 for a null path, 4 when the last three characters of
			// the paths differ, 1 when file 2 has more than one area, and otherwise num.
			if(filepath1_string==null || filepath2_string==null)
			{
				return 3;
			}
			else if(filepath1_string.Substring(filepath1_string.Length-3,3)!=filepath2_string.Substring(filepath2_string.Length-3,3))
			{
				return 4;
			}

			// Both area lists come from DataAreaArraylist, which parses with this object's suffix,
			// not the extensions of these paths.
			ArrayList AddressArea1_arraylist=DataAreaArraylist(filepath1_string);
			ArrayList AddressArea2_arraylist=DataAreaArraylist(filepath2_string);


			// Two entries are one start and one end; more means file 2 has several areas.
			if(AddressArea2_arraylist.Count>2)
			{
				return 1;//文件2的数据区不唯一，不能进行组合
			}
			uint method_start_add=Convert.ToUInt32(Convert.ToString(AddressArea2_arraylist[0]),16);
			uint method_end_add=Convert.ToUInt32(Convert.ToString(AddressArea2_arraylist[1]),16);

			// num becomes 2 after a pass patches file 2's whole remaining range into one area of
			// file 1, and 0 after a pass splices the whole range in before an area. CoID counts
			// the partial patches and splices; on the first of these, filepath1_string is switched
			// to the compose file so later passes build on its contents.
			int num=0,CoID=0;
			string m=null;//文件1的扩展段地址
			string x=null;//文件2的扩展段地址
			FileStream file_open_stream = new FileStream(filepath2_string,FileMode.Open, FileAccess.ReadWrite);
			StreamReader file_open_strem1 = new StreamReader(file_open_stream, System.Text.Encoding.GetEncoding("gb2312"));

			StringCollection savecollection=new StringCollection();//用于存储组合之后的数据信息
			StringCollection comparecollection=new StringCollection();
			string readc1_string=null;
			string str_data=null;//文件2完整的组合信息

			// Joins the data characters of all file 2 data records in file order: S3 records give
			// count * 2 - 10 characters from character 12, type 00 records give count * 2
			// characters from character 9. str_data then maps method_start_add..method_end_add at
			// two characters per byte when file 2's records are ascending and contiguous. Example:
			// two 16-byte S3 records give 64 characters.
			while((readc1_string=file_open_strem1.ReadLine())!=null)
			{
				if(suffix_name_string=="S19" || suffix_name_string=="s19")
				{
					if(readc1_string.Substring(0,2)=="S3")
					{
						str_data+=readc1_string.Substring(12,Convert.ToInt32(readc1_string.Substring(2,2),16)*2-10);
					}
				}
				if(suffix_name_string=="HEX" || suffix_name_string=="hex")
				{
					if(readc1_string.Substring(7,2)=="00")
					{
						str_data+=readc1_string.Substring(9,Convert.ToInt32(readc1_string.Substring(1,2),16)*2);
					}
				}
			}
			file_open_strem1.Close();
			file_open_stream.Close();


			// Each pass walks file 1's areas in order against the part of file 2 not yet placed;
			// the cases below shrink method_start_add, method_end_add and str_data, and the loop
			// ends once a case sets str_data to null.
			if(suffix_name_string=="S19" || suffix_name_string=="s19")
			{
				while(str_data!=null)
				{

					for(int r=0;r < AddressArea1_arraylist.Count;r+=2)
					{
						uint temp1=Convert.ToUInt32(Convert.ToString(AddressArea1_arraylist[r]),16);
						uint temp2=Convert.ToUInt32(Convert.ToString(AddressArea1_arraylist[r+1]),16);
						// Whole remaining range inside this area: one Modify at method_start_add
						// writes all of str_data over file 1's bytes, the result is saved and the
						// pass ends.
						if(method_start_add>=temp1 && method_end_add<=temp2)//文件2数据区间在文件1存在的数据区
						{
							comparecollection=Modify(Convert.ToString(method_start_add,16),str_data,filepath1_string);
							str_data=null;
							num=2;
							SaveCompose(comparecollection,filepath1_string);
							break;
						}
						// Whole range below this area's start: the output is file 1's S0 and its
						// S3 records addressed below method_start_add, then file 2's S3 records
						// from method_start_add to method_end_add, then file 1's S3 records above
						// method_end_add and its S7, each part read in its own pass over a file.
						if(method_start_add<temp1 && method_end_add<temp1)
						{

							FileStream filecompare_open_stream = new FileStream(filepath1_string,FileMode.Open, FileAccess.ReadWrite);
							StreamReader filecompare_open_strem1 = new StreamReader(filecompare_open_stream, System.Text.Encoding.GetEncoding("gb2312"));
							string readc3_string=filecompare_open_strem1.ReadLine();
							while(readc3_string!=null && readc3_string.Length > 4)
							{
								if(readc3_string.Substring(0,2)=="S0")
								{
									savecollection.Add(readc3_string);
									readc3_string=filecompare_open_strem1.ReadLine();
								}
								if(readc3_string.Substring(0,2)=="S3")
								{
									while(readc3_string!=null && readc3_string.Length > 4 && Convert.ToUInt32(readc3_string.Substring(4,8),16)<method_start_add)
									{
										savecollection.Add(readc3_string);
										readc3_string=filecompare_open_strem1.ReadLine();
									}
								}
								readc3_string=filecompare_open_strem1.ReadLine();
							}
							filecompare_open_strem1.Close();
							filecompare_open_stream.Close();
							FileStream filecompare_open_stream2 = new FileStream(filepath2_string,FileMode.Open, FileAccess.ReadWrite);
							StreamReader filecompare_open_strem2 = new StreamReader(filecompare_open_stream2, System.Text.Encoding.GetEncoding("gb2312"));
							string readc4_string=filecompare_open_strem2.ReadLine();
							while(readc4_string!=null && readc4_string.Length > 4)
							{
								if(readc4_string.Substring(0,2)=="S3")
								{
									while(readc4_string!=null && readc4_string.Length > 4 && Convert.ToUInt32(readc4_string.Substring(4,8),16)>=method_start_add && Convert.ToUInt32(readc4_string.Substring(4,8),16)<=method_end_add)
									{
										savecollection.Add(readc4_string);
										readc4_string=filecompare_open_strem2.ReadLine();
									}
								}
								readc4_string=filecompare_open_strem2.ReadLine();
							}
							filecompare_open_strem2.Close();
							filecompare_open_stream2.Close();
							FileStream filecompare_open_stream3 = new FileStream(filepath1_string,FileMode.Open, FileAccess.ReadWrite);
							StreamReader filecompare_open_strem3 = new StreamReader(filecompare_open_stream3, System.Text.Encoding.GetEncoding("gb2312"));
							string readc5_string=filecompare_open_strem3.ReadLine();
							while(readc5_string!=null && readc5_string.Length > 4)
							{
								if(readc5_string.Substring(0,2)=="S3")
								{
									while(readc5_string!=null && readc5_string.Length > 4 && Convert.ToUInt32(readc5_string.Substring(4,8),16)>method_end_add)
									{
										savecollection.Add(readc5_string);
										readc5_string=filecompare_open_strem3.ReadLine();
									}
								}
								if(readc5_string!=null && readc5_string.Substring(0,2)=="S7")
								{
									savecollection.Add(readc5_string);
									readc5_string=filecompare_open_strem3.ReadLine();
								}
								readc5_string=filecompare_open_strem3.ReadLine();
							}
							filecompare_open_strem3.Close();
							filecompare_open_stream3.Close();
							// The spliced list is saved and cleared, and str_data is set to null
							// so the while loop ends after this pass.
							SaveCompose(savecollection,filepath1_string);
							savecollection.Clear();
							str_data=null;

							num=0;

						}
						// Range starts before this area and ends inside it: the overlapping tail,
						// from the area start temp1 to method_end_add, is patched over file 1 and
						// cut from str_data, leaving the leading part for a later pass. Example:
						// range 0F00-10FF, area 1000-1FFF: loc_add is 0x100, strf drops 0x200
						// characters, 0x100 bytes are written at 1000, and method_end_add becomes
						// 0FFF.
						if(method_start_add<temp1 && method_end_add>=temp1 && method_end_add<=temp2)//文件2区间前面不在文件1数据区
						{
							uint loc_add=temp1-method_start_add;
							string strf=str_data.Remove(0,Convert.ToInt32(loc_add)*2);
							comparecollection=Modify(Convert.ToString(temp1,16),strf,filepath1_string);
							SaveCompose(comparecollection,filepath1_string);

							if(CoID==0)
							{
								filepath1_string=filepath1_string.Remove(filepath1_string.Length-4,4) + "-compose.s19";
							}
							CoID++;

							// The range holds end - start + 1 bytes, so after the first loc_add
							// bytes exactly end - temp1 + 1 remain; removing that many characters
							// from loc_add * 2 keeps only the leading part.
							str_data=str_data.Remove(Convert.ToInt32(loc_add)*2,Convert.ToInt32((method_end_add-temp1+1)*2));

							method_end_add=temp1-1;



						}
						// Range starts before this area and runs past its end: file 2's records up
						// to temp1 - 1 are spliced in, three readings as in the case above, and
						// method_start_add moves to temp1. The case after this one then sees a
						// range starting inside the same area and patches the overlap, so one area
						// can be handled by two cases in a single iteration.
						if(method_start_add<temp1 && method_end_add>temp2)//文件2区间内的数据都不在文件1数据区
						{
							uint loc_add=temp1-method_start_add;
							string str1=str_data.Substring(0,Convert.ToInt32(loc_add)*2);


							uint stend_add=temp1-1;//文件2的结束地址

							FileStream filecompare_open_stream = new FileStream(filepath1_string,FileMode.Open, FileAccess.ReadWrite);
							StreamReader filecompare_open_strem1 = new StreamReader(filecompare_open_stream, System.Text.Encoding.GetEncoding("gb2312"));
							string readc3_string=filecompare_open_strem1.ReadLine();
							while(readc3_string!=null && readc3_string.Length > 4)
							{
								if(readc3_string.Substring(0,2)=="S0")
								{
									savecollection.Add(readc3_string);
									readc3_string=filecompare_open_strem1.ReadLine();
								}
								if(readc3_string!=null && readc3_string.Substring(0,2)=="S3")
								{
									while(readc3_string!=null && readc3_string.Length > 4 && Convert.ToUInt32(readc3_string.Substring(4,8),16)<method_start_add)
									{
										savecollection.Add(readc3_string);
										readc3_string=filecompare_open_strem1.ReadLine();
									}
								}
								readc3_string=filecompare_open_strem1.ReadLine();
							}
							filecompare_open_strem1.Close();
							filecompare_open_stream.Close();

							FileStream filecompare_open_stream2 = new FileStream(filepath2_string,FileMode.Open, FileAccess.ReadWrite);
							StreamReader filecompare_open_strem2 = new StreamReader(filecompare_open_stream2, System.Text.Encoding.GetEncoding("gb2312"));
							string readc4_string=filecompare_open_strem2.ReadLine();
							while(readc4_string!=null && readc4_string.Length > 4)
							{
								if(readc4_string.Substring(0,2)=="S3")
								{
									while(readc4_string!=null && readc4_string.Length > 4 && Convert.ToUInt32(readc4_string.Substring(4,8),16)>=method_start_add && Convert.ToUInt32(readc4_string.Substring(4,8),16)<=stend_add)
									{
										savecollection.Add(readc4_string);
										readc4_string=filecompare_open_strem2.ReadLine();
									}
								}
								readc4_string=filecompare_open_strem2.ReadLine();
							}
							filecompare_open_strem2.Close();
							filecompare_open_stream2.Close();

							FileStream filecompare_open_stream3 = new FileStream(filepath1_string,FileMode.Open, FileAccess.ReadWrite);
							StreamReader filecompare_open_strem3 = new StreamReader(filecompare_open_stream3, System.Text.Encoding.GetEncoding("gb2312"));
							string readc5_string=filecompare_open_strem3.ReadLine();
							while(readc5_string!=null && readc5_string.Length > 4)
							{
								if(readc5_string.Substring(0,2)=="S3")
								{
									while(readc5_string!=null && readc5_string.Length > 4 && Convert.ToUInt32(readc5_string.Substring(4,8),16)>stend_add)
									{
										savecollection.Add(readc5_string);
										readc5_string=filecompare_open_strem3.ReadLine();
									}
								}
								if(readc5_string.Substring(0,2)=="S7")
								{
									savecollection.Add(readc5_string);
									readc5_string=filecompare_open_strem3.ReadLine();
								}
								readc5_string=filecompare_open_strem3.ReadLine();
							}
							filecompare_open_strem3.Close();
							filecompare_open_stream3.Close();
							SaveCompose(savecollection,filepath1_string);
							savecollection.Clear();

							if(CoID==0)
							{
								filepath1_string=filepath1_string.Remove(filepath1_string.Length-4,4) + "-compose.s19";
							}
							CoID++;

							// The spliced loc_add bytes leave the front of str_data so it again
							// starts at the new method_start_add.
							str_data=str_data.Remove(0,Convert.ToInt32(loc_add)*2);

							method_start_add=temp1;
						}

						// Range starts inside this area and runs past it: bytes from
						// method_start_add to the area end temp2 are patched, cut from str_data,
						// and the start moves to temp2 + 1. Example: area 1000-1FFF, range
						// 1F00-20FF: loc_end_add is 0x100, 0x200 characters are written at 1F00,
						// and the start becomes 2000.
						if(method_start_add>=temp1 && method_start_add<=temp2 && method_end_add>temp2)//文件2区间后面不在文件1数据区
						{
							uint loc_end_add=temp2-method_start_add+1;
							string str2=str_data.Substring(0,Convert.ToInt32(loc_end_add)*2);
							comparecollection=Modify(Convert.ToString(method_start_add,16),str2,filepath1_string);
							SaveCompose(comparecollection,filepath1_string);

							if(CoID==0)
							{
								filepath1_string=filepath1_string.Remove(filepath1_string.Length-4,4) + "-compose.s19";
							}

							CoID++;

							str_data=str_data.Remove(0,Convert.ToInt32(loc_end_add)*2);

							method_start_add=temp2+1;
						}
						// On file 1's last area, a start beyond its end means the rest of file 2
						// lies above all of file 1: the output is file 1's S0 and S3 records, then
						// file 2's S3 records at or above method_start_add, then file 1's S7.
						if(r==AddressArea1_arraylist.Count-2)
						{
							if(method_start_add > temp2)//文件2开始地址大于文件1到的最大地址，文件2的数据需要添加到文件1
							{
								FileStream filecompare_open_stream = new FileStream(filepath1_string,FileMode.Open, FileAccess.ReadWrite);
								StreamReader filecompare_open_strem1 = new StreamReader(filecompare_open_stream, System.Text.Encoding.GetEncoding("gb2312"));
								string readc3_string=filecompare_open_strem1.ReadLine();
								while(readc3_string!=null && readc3_string.Length > 4)
								{
									while(readc3_string!=null && readc3_string.Length > 4 && (readc3_string.Substring(0,2)=="S0" || readc3_string.Substring(0,2)=="S3"))
									{
										savecollection.Add(readc3_string);
										readc3_string=filecompare_open_strem1.ReadLine();
									}
									readc3_string=filecompare_open_strem1.ReadLine();
								}
								filecompare_open_strem1.Close();
								filecompare_open_stream.Close();

								FileStream filecompare_open_stream2 = new FileStream(filepath2_string,FileMode.Open, FileAccess.ReadWrite);
								StreamReader filecompare_open_strem2 = new StreamReader(filecompare_open_stream2, System.Text.Encoding.GetEncoding("gb2312"));
								string readc4_string=filecompare_open_strem2.ReadLine();
								while(readc4_string!=null && readc4_string.Length > 4)
								{
									if(readc4_string.Substring(0,2)=="S3")
									{
										while(readc4_string!=null && readc4_string.Length > 4 && !(Convert.ToUInt32(readc4_string.Substring(4,8),16)<method_start_add))
										{
											savecollection.Add(readc4_string);
											readc4_string=filecompare_open_strem2.ReadLine();
										}
									}
									readc4_string=filecompare_open_strem2.ReadLine();
								}
								filecompare_open_strem2.Close();
								filecompare_open_stream2.Close();

								FileStream filecompare_open_stream3 = new FileStream(filepath1_string,FileMode.Open, FileAccess.ReadWrite);
								StreamReader filecompare_open_strem3 = new StreamReader(filecompare_open_stream3, System.Text.Encoding.GetEncoding("gb2312"));
								string readc5_string=filecompare_open_strem3.ReadLine();
								while(readc5_string!=null && readc5_string.Length > 4)
								{
									if(readc5_string.Substring(0,2)=="S7")
									{
										savecollection.Add(readc5_string);
										readc5_string=filecompare_open_strem3.ReadLine();
									}
									readc5_string=filecompare_open_strem3.ReadLine();
								}
								filecompare_open_strem3.Close();
								filecompare_open_stream3.Close();
								// Clearing str_data ends the while loop after this pass.
								str_data=null;
								SaveCompose(savecollection,filepath1_string);
							}
						}
					}
				}
			}

			// Same pass structure for Intel HEX; the splices also carry type 04 records, with m
			// holding file 1's upper address digits and x file 2's, each taken from the latest 04
			// record read.
			if(suffix_name_string=="HEX" || suffix_name_string=="hex")
			{
				while(str_data!=null)
				{

					for(int r=0;r < AddressArea1_arraylist.Count;r+=2)
					{
						uint temp1=Convert.ToUInt32(Convert.ToString(AddressArea1_arraylist[r]),16);
						uint temp2=Convert.ToUInt32(Convert.ToString(AddressArea1_arraylist[r+1]),16);
						if(method_start_add>=temp1 && method_end_add<=temp2)//文件2数据区间在文件1存在的数据区
						{
							comparecollection=Modify(Convert.ToString(method_start_add,16),str_data,filepath1_string);
							str_data=null;
							num=2;
							SaveCompose(comparecollection,filepath1_string);
							break;
						}
						if(method_start_add<temp1 && method_end_add<temp1)
						{

							FileStream filecompare_open_stream = new FileStream(filepath1_string,FileMode.Open, FileAccess.ReadWrite);
							StreamReader filecompare_open_strem1 = new StreamReader(filecompare_open_stream, System.Text.Encoding.GetEncoding("gb2312"));
							string readc3_string=filecompare_open_strem1.ReadLine();


							while(readc3_string!=null && readc3_string.Length > 4)
							{
								// Copies file 1's records below method_start_add: the first 04
								// record is kept, later 04 records only while their upper digits
								// do not exceed those of method_start_add (08001000 gives 0800),
								// data records only when m plus offset is below the start, and 01
								// records are dropped.
								if(readc3_string.Substring(7,2)=="04")
								{
									m=readc3_string.Substring(9,4);
									savecollection.Add(readc3_string);


									readc3_string=filecompare_open_strem1.ReadLine();
									if(readc3_string.Substring(7,2)=="00")
									{

										while(readc3_string!=null && readc3_string.Length > 4)
										{
											if(readc3_string.Substring(7,2)=="04")
											{
												m=readc3_string.Substring(9,4);
												if(!(Convert.ToUInt32(m,16)>Convert.ToUInt32(Convert.ToString(method_start_add,16).PadLeft(8,'0').Substring(0,4),16)))
												{
													savecollection.Add(readc3_string);
												}
												readc3_string=filecompare_open_strem1.ReadLine();
											}

											if(readc3_string.Substring(7,2)=="00")
											{
												if(Convert.ToUInt32(m+readc3_string.Substring(3,4),16)<method_start_add)
												{
													savecollection.Add(readc3_string);
													readc3_string=filecompare_open_strem1.ReadLine();
												}
												else
												{
													readc3_string=filecompare_open_strem1.ReadLine();
												}
											}

											if(readc3_string.Substring(7,2)=="01")
											{
												readc3_string=filecompare_open_strem1.ReadLine();
											}

										}
									}
								}
								readc3_string=filecompare_open_strem1.ReadLine();

							}


							filecompare_open_strem1.Close();
							filecompare_open_stream.Close();

							FileStream filecompare_open_stream2 = new FileStream(filepath2_string,FileMode.Open, FileAccess.ReadWrite);
							StreamReader filecompare_open_strem2 = new StreamReader(filecompare_open_stream2, System.Text.Encoding.GetEncoding("gb2312"));
							string readc4_string=filecompare_open_strem2.ReadLine();


							// Adds file 2's records inside the range: a 04 record is kept when x
							// joined with its own 4-digit address field falls in the range, and a
							// data record when x plus its offset does.
							while(readc4_string!=null && readc4_string.Length > 4)
							{
								if(readc4_string.Substring(7,2)=="04")
								{
									x=readc4_string.Substring(9,4);

									if(Convert.ToUInt32(x+readc4_string.Substring(3,4),16)>=method_start_add && Convert.ToUInt32(x+readc4_string.Substring(3,4),16)<=method_end_add)
									{
										savecollection.Add(readc4_string);
									}
									readc4_string=filecompare_open_strem2.ReadLine();
								}
								if(readc4_string.Substring(7,2)=="00")
								{


									while(readc4_string!=null && readc4_string.Length > 4)
									{
										if(readc4_string.Substring(7,2)=="04")
										{
											x=readc4_string.Substring(9,4);
											if(Convert.ToUInt32(x+readc4_string.Substring(3,4),16)>=method_start_add && Convert.ToUInt32(x+readc4_string.Substring(3,4),16)<=method_end_add)
											{
												savecollection.Add(readc4_string);
											}
											readc4_string=filecompare_open_strem2.ReadLine();
										}
										if(readc4_string.Substring(7,2)=="00")
										{
											if(Convert.ToUInt32(x+readc4_string.Substring(3,4),16)>=method_start_add && Convert.ToUInt32(x+readc4_string.Substring(3,4),16)<=method_end_add)
											{
												savecollection.Add(readc4_string);
												readc4_string=filecompare_open_strem2.ReadLine();

											}
											else
											{
												readc4_string=filecompare_open_strem2.ReadLine();
											}
										}

										if(readc4_string.Substring(7,2)=="01")
										{
											readc4_string=filecompare_open_strem2.ReadLine();
										}
									}
								}
								readc4_string=filecompare_open_strem2.ReadLine();

							}

							filecompare_open_strem2.Close();
							filecompare_open_stream2.Close();

							FileStream filecompare_open_stream3 = new FileStream(filepath1_string,FileMode.Open, FileAccess.ReadWrite);
							StreamReader filecompare_open_strem3 = new StreamReader(filecompare_open_stream3, System.Text.Encoding.GetEncoding("gb2312"));
							string readc5_string=filecompare_open_strem3.ReadLine();




							// Adds file 1's records above method_end_add: 04 records whose upper
							// digits exceed those of the end, data records past the end, and the
							// 01 end-of-file record.
							while(readc5_string!=null && readc5_string.Length > 4)
							{
								if(readc5_string.Substring(7,2)=="04")
								{
									m=readc5_string.Substring(9,4);
									string g2=Convert.ToString(method_end_add,16).PadLeft(8,'0');
									if(Convert.ToUInt32(m,16)>Convert.ToUInt32(g2.Substring(0,4),16))
									{
										savecollection.Add(readc5_string);
									}
									readc5_string=filecompare_open_strem3.ReadLine();
								}
								if(readc5_string.Substring(7,2)=="00")
								{


									while(readc5_string!=null && readc5_string.Length > 4)
									{
										if(readc5_string.Substring(7,2)=="04")
										{
											m=readc5_string.Substring(9,4);
											string g2=Convert.ToString(method_end_add,16).PadLeft(8,'0').Substring(0,4);
											if(Convert.ToUInt32(m,16)>Convert.ToUInt32(g2.Substring(0,4),16))
											{
												savecollection.Add(readc5_string);
											}
											readc5_string=filecompare_open_strem3.ReadLine();
										}
										if(readc5_string.Substring(7,2)=="00")
										{
											if(Convert.ToUInt32(m+readc5_string.Substring(3,4),16)>method_end_add)
											{
												savecollection.Add(readc5_string);
												readc5_string=filecompare_open_strem3.ReadLine();
											}
											else
											{
												readc5_string=filecompare_open_strem3.ReadLine();
											}

										}

										if(readc5_string.Substring(7,2)=="01")
										{
											savecollection.Add(readc5_string);
											readc5_string=filecompare_open_strem3.ReadLine();
										}
									}
								}

							}
							filecompare_open_strem3.Close();
							filecompare_open_stream3.Close();

							SaveCompose(savecollection,filepath1_string);
							savecollection.Clear();
							str_data=null;

							num=0;
						}


						// Patches the overlapping tail as in the S-record case; the compose file
						// takes the .hex ending.
						if(method_start_add<temp1 && method_end_add>=temp1 && method_end_add<=temp2)//文件2区间前面不在文件1数据区
						{
							uint loc_add=temp1-method_start_add;
							string strf=str_data.Remove(0,Convert.ToInt32(loc_add)*2);

							comparecollection=Modify(Convert.ToString(temp1,16),strf,filepath1_string);
							SaveCompose(comparecollection,filepath1_string);

							if(CoID==0)
							{
								filepath1_string=filepath1_string.Remove(filepath1_string.Length-4,4) + "-compose.hex";
							}

							CoID++;

							str_data=str_data.Remove(Convert.ToInt32(loc_add)*2,Convert.ToInt32((method_end_add-temp1+1)*2));

							method_end_add=temp1-1;



						}
						// Splices file 2's bytes below temp1 as in the S-record case, with three
						// readings that differ only in which 04 records each keeps.
						if(method_start_add<temp1 && method_end_add>temp2)//文件2区间内的数据都不在文件1数据区
						{
							uint loc_add=temp1-method_start_add;
							string str1=str_data.Substring(0,Convert.ToInt32(loc_add)*2);


							uint stend_add=temp1-1;//文件2的结束地址

							FileStream filecompare_open_stream = new FileStream(filepath1_string,FileMode.Open, FileAccess.ReadWrite);
							StreamReader filecompare_open_strem1 = new StreamReader(filecompare_open_stream, System.Text.Encoding.GetEncoding("gb2312"));
							string readc3_string=filecompare_open_strem1.ReadLine();



							while(readc3_string!=null && readc3_string.Length > 4)
							{
								if(readc3_string.Substring(7,2)=="04")
								{
									m=readc3_string.Substring(9,4);
									savecollection.Add(readc3_string);
									readc3_string=filecompare_open_strem1.ReadLine();
									if(readc3_string.Substring(7,2)=="00")
									{

										while(readc3_string!=null && readc3_string.Length > 4)
										{
											if(readc3_string.Substring(7,2)=="04")
											{
												m=readc3_string.Substring(9,4);
												string g1=Convert.ToString(method_start_add,16).PadLeft(8,'0');
												if(!(Convert.ToUInt32(m,16)>Convert.ToUInt32(g1.Substring(0,4),16)))
												{
													savecollection.Add(readc3_string);
												}
												readc3_string=filecompare_open_strem1.ReadLine();
											}
											if(readc3_string.Substring(7,2)=="00")
											{
												if(Convert.ToUInt32(m+readc3_string.Substring(3,4),16)<method_start_add)
												{
													savecollection.Add(readc3_string);
													readc3_string=filecompare_open_strem1.ReadLine();
												}
												else
												{
													readc3_string=filecompare_open_strem1.ReadLine();
												}
											}

											if(readc3_string.Substring(7,2)=="01")
											{
												readc3_string=filecompare_open_strem1.ReadLine();
											}
										}
									}
								}
								readc3_string=filecompare_open_strem1.ReadLine();
							}
							filecompare_open_strem1.Close();
							filecompare_open_stream.Close();
							StringCollection compare2_collection=new StringCollection();
							FileStream filecompare_open_stream2 = new FileStream(filepath2_string,FileMode.Open, FileAccess.ReadWrite);
							StreamReader filecompare_open_strem2 = new StreamReader(filecompare_open_stream2, System.Text.Encoding.GetEncoding("gb2312"));
							string readc4_string=filecompare_open_strem2.ReadLine();



							while(readc4_string!=null && readc4_string.Length > 4)
							{
								if(readc4_string.Substring(7,2)=="04")
								{
									x=readc4_string.Substring(9,4);

									// r-1 is the end of the previous area of file 1. Only its
									// first 4 digits, the upper address bits, are compared. The
									// first area has none before it: the record file 1 has written
									// holds this area's upper bits, so x is kept when it differs.
									if((r==0 ? (temp1>>16)!=Convert.ToUInt32(x,16) : Convert.ToUInt32(Convert.ToString(AddressArea1_arraylist[r-1]).Substring(0,4),16)<Convert.ToUInt32(x,16)) && stend_add>=Convert.ToUInt32(x,16))
									{
										savecollection.Add(readc4_string);
									}
									readc4_string=filecompare_open_strem2.ReadLine();
								}
								if(readc4_string.Substring(7,2)=="00")
								{


									while(readc4_string!=null && readc4_string.Length > 4)
									{
										if(readc4_string.Substring(7,2)=="04")
										{
											x=readc4_string.Substring(9,4);
											// Later 04 records of file 2 are kept only when their
											// upper digits exceed m, the last value read from file
											// 1 in the first reading.
											if(Convert.ToUInt32(x,16) > Convert.ToUInt32(m,16))
											{
												savecollection.Add(readc4_string);
											}
											readc4_string=filecompare_open_strem2.ReadLine();
										}
										if(readc4_string.Substring(7,2)=="00")
										{

											// Data records of file 2 from method_start_add through
											// stend_add, the byte before this area, are kept.
											if(Convert.ToUInt32(x+readc4_string.Substring(3,4),16)>=method_start_add && Convert.ToUInt32(x+readc4_string.Substring(3,4),16)<=stend_add)
											{
												savecollection.Add(readc4_string);
												readc4_string=filecompare_open_strem2.ReadLine();
											}
											else
											{
												readc4_string=filecompare_open_strem2.ReadLine();
											}

										}

										if(readc4_string.Substring(7,2)=="01")
										{
											readc4_string=filecompare_open_strem2.ReadLine();
										}
									}
								}
								readc4_string=filecompare_open_strem2.ReadLine();

							}
							filecompare_open_strem2.Close();
							filecompare_open_stream2.Close();

							FileStream filecompare_open_stream3 = new FileStream(filepath1_string,FileMode.Open, FileAccess.ReadWrite);
							StreamReader filecompare_open_strem3 = new StreamReader(filecompare_open_stream3, System.Text.Encoding.GetEncoding("gb2312"));
							string readc5_string=filecompare_open_strem3.ReadLine();



							// File 1's tail starts after stend_add: 04 records above its upper
							// digits, data records above it, and the 01 record.
							while(readc5_string!=null && readc5_string.Length > 4)
							{
								if(readc5_string.Substring(7,2)=="04")
								{
									m=readc5_string.Substring(9,4);
									string g4=Convert.ToString(stend_add,16).PadLeft(8,'0');
									if(Convert.ToUInt32(m,16)>Convert.ToUInt32(g4.Substring(0,4),16))
									{
										savecollection.Add(readc5_string);
									}
									readc5_string=filecompare_open_strem3.ReadLine();
								}
								if(readc5_string.Substring(7,2)=="00")
								{


									while(readc5_string!=null && readc5_string.Length > 4)
									{
										if(readc5_string.Substring(7,2)=="04")
										{
											m=readc5_string.Substring(9,4);
											string g2=Convert.ToString(stend_add,16).PadLeft(8,'0').Substring(0,4);
											if(Convert.ToUInt32(m,16)>Convert.ToUInt32(g2.Substring(0,4),16))
											{
												savecollection.Add(readc5_string);
											}
											readc5_string=filecompare_open_strem3.ReadLine();
										}
										if(readc5_string.Substring(7,2)=="00")
										{
											if(Convert.ToUInt32(m+readc5_string.Substring(3,4),16)>stend_add)
											{
												savecollection.Add(readc5_string);
												readc5_string=filecompare_open_strem3.ReadLine();
											}
											else
											{
												readc5_string=filecompare_open_strem3.ReadLine();
											}

										}

										if(readc5_string.Substring(7,2)=="01")
										{
											savecollection.Add(readc5_string);
											readc5_string=filecompare_open_strem3.ReadLine();
										}
									}
								}

							}
							filecompare_open_strem3.Close();
							filecompare_open_stream3.Close();
							filecompare_open_strem3.Close();
							filecompare_open_stream3.Close();

							SaveCompose(savecollection,filepath1_string);
							savecollection.Clear();
							if(CoID==0)
							{
								filepath1_string=filepath1_string.Remove(filepath1_string.Length-4,4) + "-compose.hex";
							}

							CoID++;


							str_data=str_data.Remove(0,Convert.ToInt32(loc_add)*2);

							method_start_add=temp1;
						}

						// Patches from method_start_add to the area end as in the S-record case.
						if(method_start_add>=temp1 && method_start_add<=temp2 && method_end_add>temp2)//文件2区间后面不在文件1数据区
						{
							uint loc_end_add=temp2-method_start_add+1;
							string str2=str_data.Substring(0,Convert.ToInt32(loc_end_add)*2);


							comparecollection=Modify(Convert.ToString(method_start_add,16),str2,filepath1_string);
							SaveCompose(comparecollection,filepath1_string);

							if(CoID==0)
							{
								filepath1_string=filepath1_string.Remove(filepath1_string.Length-4,4) + "-compose.hex";
							}
							CoID++;

							str_data=str_data.Remove(0,Convert.ToInt32(loc_end_add)*2);

							method_start_add=temp2+1;
						}
						// Appending after file 1's last area: all of file 1's 04 and data records,
						// then file 2's 04 records above file 1's last upper digits and its data
						// records at or above the start, then file 1's 01 record.
						if(r==AddressArea1_arraylist.Count-2)
						{
							if(method_start_add > temp2)//文件2开始地址大于文件1到的最大地址，文件2的数据需要添加到文件1
							{
								FileStream filecompare_open_stream = new FileStream(filepath1_string,FileMode.Open, FileAccess.ReadWrite);
								StreamReader filecompare_open_strem1 = new StreamReader(filecompare_open_stream, System.Text.Encoding.GetEncoding("gb2312"));
								string readc3_string=filecompare_open_strem1.ReadLine();


								while(readc3_string!=null && readc3_string.Length > 4)
								{
									if(readc3_string.Substring(7,2)=="04")
									{
										m=readc3_string.Substring(9,4);
										savecollection.Add(readc3_string);
										readc3_string=filecompare_open_strem1.ReadLine();
									}

									if(readc3_string.Substring(7,2)=="00")
									{
										savecollection.Add(readc3_string);
										readc3_string=filecompare_open_strem1.ReadLine();
									}
									if(readc3_string.Substring(7,2)=="01")
									{
										readc3_string=filecompare_open_strem1.ReadLine();
									}
								}
								filecompare_open_strem1.Close();
								filecompare_open_stream.Close();
								FileStream filecompare_open_stream2 = new FileStream(filepath2_string,FileMode.Open, FileAccess.ReadWrite);
								StreamReader filecompare_open_strem2 = new StreamReader(filecompare_open_stream2, System.Text.Encoding.GetEncoding("gb2312"));
								string readc4_string=filecompare_open_strem2.ReadLine();



								while(readc4_string!=null && readc4_string.Length > 4)
								{
									if(readc4_string.Substring(7,2)=="04")
									{
										x=readc4_string.Substring(9,4);
										if(Convert.ToUInt32(x,16)>Convert.ToUInt32(m,16))
										{
											savecollection.Add(readc4_string);
										}
										readc4_string=filecompare_open_strem2.ReadLine();
									}
									if(readc4_string.Substring(7,2)=="00")
									{

										while(readc4_string!=null && readc4_string.Length > 4)
										{
											if(readc4_string.Substring(7,2)=="04")
											{
												x=readc4_string.Substring(9,4);
												if(Convert.ToUInt32(x,16)>Convert.ToUInt32(m,16))
												{
													savecollection.Add(readc4_string);
												}
												readc4_string=filecompare_open_strem2.ReadLine();
											}
											if(readc4_string.Substring(7,2)=="00")
											{
												// This joins x with the line's 4-digit address.
												if(Convert.ToUInt32(x+readc4_string.Substring(3,4),16)>=method_start_add)
												{
													savecollection.Add(readc4_string);
													readc4_string=filecompare_open_strem2.ReadLine();
												}
												else
												{
													readc4_string=filecompare_open_strem2.ReadLine();
												}
											}
											if(readc4_string.Substring(7,2)=="01")
											{
												readc4_string=filecompare_open_strem2.ReadLine();
											}
										}
									}
									readc4_string=filecompare_open_strem2.ReadLine();
								}
								filecompare_open_strem2.Close();
								filecompare_open_stream2.Close();

								FileStream filecompare_open_stream3 = new FileStream(filepath1_string,FileMode.Open, FileAccess.ReadWrite);
								StreamReader filecompare_open_strem3 = new StreamReader(filecompare_open_stream3, System.Text.Encoding.GetEncoding("gb2312"));
								string readc5_string=filecompare_open_strem3.ReadLine();


								while(readc5_string!=null && readc5_string.Length > 4)
								{
									// Only file 1's 01 records are taken in this last reading, so
									// the end-of-file record follows the appended data.
									if(readc5_string.Substring(7,2)=="01")
									{
										savecollection.Add(readc5_string);
									}
									readc5_string=filecompare_open_strem3.ReadLine();
								}
								filecompare_open_strem3.Close();
								filecompare_open_stream3.Close();
								str_data=null;
								SaveCompose(savecollection,filepath1_string);
							}
						}

					}
				}
			}



			// num is 2 if the last pass that set it patched the whole range, otherwise 0,
			// including when no pass set it.
			return num;


		}

		/// <summary>
		/// 分割字符串，从文件1的展示区和文件2的展示区分割出可以重新组合的数据段
		/// </summary>
		/// <param name="st">起始地址</param>
		/// <param name="end">结束地址</param>
		/// <param name="filepath_string">文件全路径</param>
		/// <returns></returns>
		private StringCollection DataSegment(uint st,uint end,string filepath_string)
		{
			// Collects records covering st..end from filepath_string, cutting the first and last
			// records to the range and recomputing their checksums, while records wholly inside
			// are copied as they are. The area list comes from path_string, and only an area
			// holding both st and end leads to a read.
			address_area_arraylist=DataAreaArraylist(path_string);

			StringCollection temp_collection=new StringCollection();
			for(int i=0;i < address_area_arraylist.Count;i+=2)
			{
				if(st>=Convert.ToUInt32(address_area_arraylist[i].ToString(),16) && end<=Convert.ToUInt32(address_area_arraylist[i+1].ToString(),16))
				{
					FileStream file_cut_strema = new FileStream(filepath_string,FileMode.Open, FileAccess.Read);
					// This reader uses the StreamReader default encoding rather than GB2312; for
					// the ASCII record text both read the same characters.
					StreamReader file_cut_streamread = new StreamReader(file_cut_strema);
					
					string readfilelog_string=file_cut_streamread.ReadLine();
					int num=0;//s 记录累加长度
					int j=0;
					string strdd=null;

					uint temp=0;//s 地址长度
					uint first_add=0;//s 每行长度字段
					uint cutfilestart=0;//运行截取文件时，从此地址开始截取，hex为高四位加低四位地址
					string extend_line_string=null;//hex 扩展地址行
					while(readfilelog_string!=null)
					{
						if(readfilelog_string.Length<4)//行太短 不能读起始地址
						{
							readfilelog_string=file_cut_streamread.ReadLine();
							continue;
						}

						if(suffix_name_string=="s19"||suffix_name_string=="S19")
						{
							//以下是非数据头行的处理
							if(readfilelog_string.Substring(0,2)=="S0"||readfilelog_string.Substring(0,2)=="S7"||readfilelog_string.Substring(0,2)=="S8" ||readfilelog_string.Substring(0,2)=="S9")
							{
								readfilelog_string=file_cut_streamread.ReadLine();
								continue;
							}


							if( readfilelog_string.Substring(0,2)=="S3")
							{
								temp=4;//s记录地址长度
							}
							if( readfilelog_string.Substring(0,2)=="S2")
							{
								temp=3;
							}
							if( readfilelog_string.Substring(0,2)=="S1")
							{
								temp=2;
							}

							// first_add is the count byte and cutfilestart the 8-digit address,
							// read as for an S3 record whatever the type; data bytes are first_add
							// - 5.
							first_add=Convert.ToUInt32(readfilelog_string.Substring(2,2),16);
							cutfilestart=Convert.ToUInt32(readfilelog_string.Substring(4,8),16);
							// Selects records overlapping st..end: the record's exclusive end lies
							// past st and its start is not past end.
							if(cutfilestart+first_add-5>st&&cutfilestart<=end)
							{
								// Record begins before st and runs past it: the output record
								// starts at st.
								if(cutfilestart<st&&cutfilestart+first_add-5-1>st)
								{
									// If the bytes from st to the record end cover through end,
									// one record of end - st + 1 bytes is built. Example: record
									// at 1000 with count 0x15 (16 bytes), st 1004, end 1007: 21 -
									// 4 - 4 - 1 = 12 >= 4, so 8 characters are taken from
									// character (4 + 2 + 4) * 2 = 20 and the count becomes 4 + 5 =
									// 9, giving "S309" + "00001004" + data + checksum.
									if(Convert.ToInt32(first_add-(st-cutfilestart)-temp-1)>=end-st+1)
									{
										string readfilelog_string1=readfilelog_string.Substring(Convert.ToInt32((temp+2+st - cutfilestart)*2),Convert.ToInt32((end-st+1)*2));
										uint third_add=end-st+1+5;
										string string_length=Convert.ToString(third_add,16);
										string system2=Convert.ToString(st,16).PadLeft(Convert.ToInt32(temp)*2,'0');
										string string1="S3"+string_length.PadLeft(2,'0').ToUpper()+system2.ToUpper()+readfilelog_string1;
										string string2=jiaoyanhe(string1);
										temp_collection.Add(string1+string2.ToUpper());
									}
									else
									{
										// Otherwise the tail from st to the record end is taken;
										// its count, first_add - (st - cutfilestart), is the
										// shortened data plus the address and checksum bytes.
										string readfilelog_string1=readfilelog_string.Substring(Convert.ToInt32((st-cutfilestart)*2+(temp+2)*2),Convert.ToInt32((first_add-(st-cutfilestart)-temp-1)*2));
										uint third_add=first_add-st+cutfilestart;
										string string_length=Convert.ToString(third_add,16);
										string system2=Convert.ToString(st,16).PadLeft(Convert.ToInt32(temp)*2,'0');
										string string1="S3"+string_length.PadLeft(2,'0').ToUpper()+system2.ToUpper()+readfilelog_string1;
										string string2=jiaoyanhe(string1);
										temp_collection.Add(string1+string2.ToUpper());
									}
								}
								else
								{
									// A record lying wholly within st..end is copied unchanged.
									if(st<=cutfilestart && cutfilestart+first_add-5-1<=end)
									{
										temp_collection.Add(readfilelog_string);
									}
									// A record starting inside the range and running past end
									// keeps its address and is cut to end - cutfilestart + 1
									// bytes, with a count of that plus 5.
									if(cutfilestart<=end && cutfilestart+first_add-5-1>end)
									{
										string readfilelog_string1=readfilelog_string.Substring(Convert.ToInt32((temp+2)*2),Convert.ToInt32((end-cutfilestart+1)*2));
										uint third_add=end-cutfilestart+1+5;
										string string_length=Convert.ToString(third_add,16);
										string string1="S3"+string_length.PadLeft(2,'0').ToUpper()+readfilelog_string.Substring(4,8)+readfilelog_string1;
										string string2=jiaoyanhe(string1);
										temp_collection.Add(string1+string2.ToUpper());
									}
								}
							}
						}
						if(suffix_name_string=="HEX"||suffix_name_string=="hex")
						{
							//以下是非数据头行的处理
							if(readfilelog_string.Substring(8,1)=="1")
							{
								readfilelog_string=file_cut_streamread.ReadLine();
								continue;
							}

							// Type 02: num is the number of upper digits taken (1), strdd those
							// digits, and the record itself is remembered so it can be emitted
							// ahead of a data record that is cut at st.
							if(readfilelog_string.Substring(8,1)=="2")
							{
								num=1;//s记录已用地址长度
								strdd=readfilelog_string.Substring(9,1);

								j=2;
								extend_line_string=readfilelog_string;
								readfilelog_string=file_cut_streamread.ReadLine();
							}


							if(j==2)
							{
								first_add=Convert.ToUInt32(readfilelog_string.Substring(1,2),16);
								cutfilestart=Convert.ToUInt32(strdd+readfilelog_string.Substring(3,4),16);
								// Same overlap test as the S-record branch, with the byte count as
								// the data length.
								if(cutfilestart+first_add>st&&cutfilestart<=end)
								{
									if(cutfilestart<=st&&cutfilestart+first_add-1>st)
									{
										// The extension record is emitted, then a record starting
										// at st whose 4-digit offset is the last four digits of st
										// padded to num + 4 digits. Example: num 1 and st 0x12004
										// pad to "12004", and Substring(1,4) gives "2004".
										if(Convert.ToInt32(first_add-(st-cutfilestart))>=end-st+1)
										{
											temp_collection.Add(extend_line_string);//t 增加扩展行
											string readfilelog_string1=readfilelog_string.Substring(Convert.ToInt32((st-cutfilestart)*2+9),Convert.ToInt32((end-st+1)*2));
											uint third_add=end-st+1;
											string string_length=Convert.ToString(third_add,16);
											string system2=Convert.ToString(st,16).PadLeft(Convert.ToInt32(num+4),'0');
											string string1=":"+string_length.PadLeft(2,'0').ToUpper()+system2.Substring(num,4).ToUpper()+"00"+readfilelog_string1;
											string string2=jiaoyanhe(string1);
											temp_collection.Add(string1+string2.ToUpper());
										}
										else
										{
											temp_collection.Add(extend_line_string);//t 增加扩展行
											string readfilelog_string1=readfilelog_string.Substring(Convert.ToInt32((st-cutfilestart)*2+9),Convert.ToInt32((first_add-(st-cutfilestart))*2));
											uint third_add=first_add-st+cutfilestart;
											string string_length=Convert.ToString(third_add,16);
											string system2=Convert.ToString(st,16).PadLeft(Convert.ToInt32(num+4),'0');
											string string1=":"+string_length.PadLeft(2,'0').ToUpper()+system2.Substring(num,4).ToUpper()+"00"+readfilelog_string1;
											string string2=jiaoyanhe(string1);
											temp_collection.Add(string1+string2.ToUpper());
										}
									}
									else
									{
										// A record running past end is cut to end - cutfilestart +
										// 1 bytes and keeps its own offset; no extension record is
										// emitted for it.
										if(cutfilestart<=end&&cutfilestart+first_add-1>end)
										{
											string readfilelog_string1=readfilelog_string.Substring(9,Convert.ToInt32((end-cutfilestart+1)*2));
											uint third_add=end-cutfilestart+1;
											string string_length=Convert.ToString(third_add,16);
											string string1=":"+string_length.PadLeft(2,'0').ToUpper()+readfilelog_string.Substring(3,4)+"00"+readfilelog_string1;
											string string2=jiaoyanhe(string1);
											temp_collection.Add(string1+string2.ToUpper());
										}
										else
										{
											// A record wholly inside the range is copied; when its
											// offset is 0000, the first offset under the extension
											// record, that record is emitted before it.
											if(readfilelog_string.Substring(3,4)=="0000")
											{
												temp_collection.Add(extend_line_string);//t 增加扩展行
												temp_collection.Add(readfilelog_string);
											}
											else
											{
												temp_collection.Add(readfilelog_string);
											}
										}
									}
								}
							}

							// Type 04: num is the byte count (2 in the usual record) and strdd the
							// num * 2 upper digits.
							if(readfilelog_string.Substring(8,1)=="4")
							{
								num=Convert.ToInt32(readfilelog_string.Substring(1,2),16);
								strdd=readfilelog_string.Substring(9,num*2);
								j=4;
								extend_line_string=readfilelog_string;

								readfilelog_string=file_cut_streamread.ReadLine();
							}

							if(j==4)
							{
								first_add=Convert.ToUInt32(readfilelog_string.Substring(1,2),16);
								cutfilestart=Convert.ToUInt32(strdd+readfilelog_string.Substring(3,4),16);
								if(cutfilestart+first_add>st&&cutfilestart<=end)
								{
									if(cutfilestart<=st&&cutfilestart+first_add-1>st)
									{
										if(Convert.ToInt32(first_add-(st-cutfilestart))>=end-st+1)
										{
											temp_collection.Add(extend_line_string);//t 增加扩展行
											string readfilelog_string1=readfilelog_string.Substring(Convert.ToInt32((st-cutfilestart)*2+9),Convert.ToInt32((end-st+1)*2));
											uint third_add=end-st+1;
											string string_length=Convert.ToString(third_add,16);
											// With num 2, st 08001004 pads to "08001004" and
											// Substring(4,4) gives the offset "1004".
											string system2=Convert.ToString(st,16).PadLeft(Convert.ToInt32(num*2+4),'0');
											string string1=":"+string_length.PadLeft(2,'0').ToUpper()+system2.Substring(num*2,4).ToUpper()+"00"+readfilelog_string1;
											string string2=jiaoyanhe(string1);
											temp_collection.Add(string1+string2.ToUpper());
										}
										else
										{
											temp_collection.Add(extend_line_string);//t 增加扩展行
											string readfilelog_string1=readfilelog_string.Substring(Convert.ToInt32((st-cutfilestart)*2+9),Convert.ToInt32((first_add-(st-cutfilestart))*2));
											uint third_add=first_add-st+cutfilestart;
											string string_length=Convert.ToString(third_add,16);
											string system2=Convert.ToString(st,16).PadLeft(Convert.ToInt32(num*2+4),'0');
											string string1=":"+string_length.PadLeft(2,'0').ToUpper()+system2.Substring(num*2,4).ToUpper()+"00"+readfilelog_string1;
											string string2=jiaoyanhe(string1);
											temp_collection.Add(string1+string2.ToUpper());
										}
									}
									else
									{
										if(cutfilestart<=end&&cutfilestart+first_add-1>end)
										{
											string readfilelog_string1=readfilelog_string.Substring(9,Convert.ToInt32((end-cutfilestart+1)*2));
											uint third_add=end-cutfilestart+1;
											string string_length=Convert.ToString(third_add,16);
											string string1=":"+string_length.PadLeft(2,'0').ToUpper()+readfilelog_string.Substring(3,4)+"00"+readfilelog_string1;
											string string2=jiaoyanhe(string1);
											temp_collection.Add(string1+string2.ToUpper());
										}
										else
										{
											if(readfilelog_string.Substring(3,4)=="0000")
											{
												temp_collection.Add(extend_line_string);//t 增加扩展行
												temp_collection.Add(readfilelog_string);
											}
											else
											{
												temp_collection.Add(readfilelog_string);
											}
										}
									}
								}
							}
						}
						readfilelog_string=file_cut_streamread.ReadLine();
					}


					file_cut_strema.Close();
					file_cut_streamread.Close();
				}


			}



			// Empty when no area contains the whole range.
			return temp_collection;

		}

		/// <summary>
		/// 提取单个文件数据
		/// </summary>
		/// <param name="start_string">起始地址</param>
		/// <param name="end_string">结束地址</param>
		/// <param name="filepath_string">原始文件完整路径</param>
		/// <returns></returns>
		public int CutFile(string start_string,string end_string,string filepath_string)//提取单个文件数据
		{

			// The areas are loaded from the previous path_string before it is replaced by
			// filepath_string; the AddIsIn calls below reload them from the new path, so the loop
			// further down uses the new file's areas.
			address_area_arraylist=DataAreaArraylist(path_string);
			path_string=filepath_string;
			// Both addresses must be 8 hex digits (else 1); a bad character gives 4 or 5, a start
			// not below the end gives 6, and an end outside every area gives 2 or 3.
			if(start_string.Length==8&&end_string.Length==8)
			{
				foreach(char single_char in start_string)
				{
					if (!((single_char >= '0' && single_char <= '9') || (single_char >= 'A' && single_char <= 'F') || (single_char >= 'a' && single_char <= 'f')))
					{
						return 4;//起始地址中存在非法字符
					}
				}
				foreach(char single_char in end_string)
				{
					if (!((single_char >= '0' && single_char <= '9') || (single_char >= 'A' && single_char <= 'F') || (single_char >= 'a' && single_char <= 'f')))
					{
						return 5;//结束地址中存在非法字符
					}
				}
				uint start_add_uint=Convert.ToUInt32(start_string,16);
				uint end_add_uint=Convert.ToUInt32(end_string,16);

				if(start_add_uint>=end_add_uint)
				{
					return 6;
				}
                bool result1 = false, result2 = false;
				result1=AddIsIn(start_add_uint);

				if(result1==false)
				{					
					return 2;//截取文件的起始地址不在文件的地址范围内
				}
				result2=AddIsIn(end_add_uint);

				if(result2==false)
				{					
					return 3;//截取文件的结束地址不在文件的地址范围内
				}


				// Output is written only for an area holding both ends; when start and end lie in
				// different areas nothing is written and 0 is still returned.
				for(int i=0;i < address_area_arraylist.Count;i+=2)
				{
                    
					if(start_add_uint>=Convert.ToUInt32(address_area_arraylist[i].ToString(),16) && end_add_uint<=Convert.ToUInt32(address_area_arraylist[i+1].ToString(),16))
					{
						StringCollection sortcollection=new StringCollection();
						sortcollection=DataSegment(start_add_uint,end_add_uint,path_string);

						string[] string_array=new string[sortcollection.Count];
						sortcollection.CopyTo(string_array,0);
						int string_arraynum=sortcollection.Count;


						if(suffix_name_string=="hex"||suffix_name_string=="HEX")//如果是hex文件  save
						{
							// "app.hex" becomes "app-cutfile.hex", overwritten if present.
							StreamWriter savefile_write = new StreamWriter(path_string.Remove(path_string.Length-4,4) + "-cutfile.hex",false); 
					
							int num=string_arraynum,i1=num;
							while(num!=0)
							{
								savefile_write.WriteLine(string_array[i1-num]);
								num--;
							}				
							savefile_write.Close();
						}
						if(suffix_name_string=="S19"||suffix_name_string=="s19")//如果是s19文件  save
						{
							StreamWriter savefile_write = new StreamWriter(path_string.Remove(path_string.Length-4,4) + "-cutfile.s19",false); 
					
							int num=string_arraynum,i1=num;
							while(num!=0)
							{
								savefile_write.WriteLine(string_array[i1-num]);
								num--;
							}				
							savefile_write.Close();
						}
					}




				}

				return 0;
			}
			else
			{
				return 1;	//待截取数据地址长度不等于8
			}
		}

		/// <summary>
		/// 判断地址是否在对应的文件中
		/// </summary>
		/// <param name="add_uint">待判断地址</param>
		/// <returns></returns>
		public bool AddIsIn(uint add_uint)//判断地址是否在文件范围内 在返回true 不在 返回flase
		{
			// Parses the stored path afresh on every call and tests the inclusive range of each
			// area; ends are 8 hex digits and starts the record's own digits, and both parse as
			// hex. An empty list, including one left by a failed parse, gives false.
			address_area_arraylist=DataAreaArraylist(path_string);

			if(address_area_arraylist.Count>0)
			{
				for(int i=0;i < address_area_arraylist.Count;i+=2)
				{
					if(add_uint >=Convert.ToUInt32(address_area_arraylist[i].ToString(),16) && add_uint <=Convert.ToUInt32(address_area_arraylist[i+1].ToString(),16))
					{
						return true;
					}
				}
				return false;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 读取文件数据转换为字符串
		/// </summary>
		/// <param name="start_add_string">读取数据起始地址</param>
		/// <param name="datalength_string">读取数据长度（字节数）</param>
		/// <param name="filepath_string">要读取数据文件路径</param>
		/// <returns></returns>
		public string GetData(string start_add_string, string datalength_string, string filepath_string)
		{
			// Reads datalength_string bytes, a hex count so "10" means 16 bytes or 32 characters,
			// from start_add_string on and returns their hex digits joined across records; the
			// same text is saved beside path_string. The format comes from filepath_string's last
			// four characters, with .mot read as S-records, and null comes back when no record
			// holds the start.
			FileStream file_open_stream = new FileStream(filepath_string,FileMode.Open, FileAccess.Read);
			StreamReader file_open_stream1 = new StreamReader(file_open_stream, System.Text.Encoding.GetEncoding("gb2312"));
			uint start_add=Convert.ToUInt32(start_add_string,16);
			string readline_string=" ";
			string str_data=null;
			int datalength_int=Convert.ToInt32(datalength_string,16)*2;//字符长度

			if(filepath_string.Substring(filepath_string.Length-4,4) == ".hex" || filepath_string.Substring(filepath_string.Length-4,4) == ".HEX")
			{
				string DD=null;
				while(readline_string != null)
				{
					if(readline_string.Length > 10)//判断读到的数据长度，太短为文件结束行
					{
						if(readline_string.Substring(8,1) == "4")//判断高16为地址
						{
							DD = readline_string.Substring(9,4);
						}
						uint temp=Convert.ToUInt32(DD+readline_string.Substring(3,4),16);
						// The record holding the start is found as in Modify, and data is then
						// collected record after record.
						if(readline_string.Substring(7,2) == "00" && start_add >= temp && start_add-temp < Convert.ToUInt32(readline_string.Substring(1,2),16))//判断数据段类型，判断数据是否在段内
						{
							while(datalength_int > 0)
							{
								temp=Convert.ToUInt32(DD+readline_string.Substring(3,4),16);
								int temp1=Convert.ToInt32(start_add-temp);//偏移
								// If this record holds the rest, exactly the remaining characters
								// are taken and the count falls to zero or below; otherwise
								// everything from the offset to the record end is taken and
								// start_add advances so the next record is read from offset 0.
								if(Convert.ToInt32(readline_string.Substring(1,2),16)-temp1 >= datalength_int/2)
								{
									str_data += readline_string.Substring(9+temp1*2,datalength_int);
									datalength_int = datalength_int - (Convert.ToInt32(readline_string.Substring(1,2),16)*2 - temp1*2);
								}
								else
								{
									str_data += readline_string.Substring(9+temp1*2,Convert.ToInt32(readline_string.Substring(1,2),16)*2 - temp1*2);
									datalength_int = datalength_int - (Convert.ToInt32(readline_string.Substring(1,2),16)*2 - temp1*2);
									start_add += Convert.ToUInt32(readline_string.Substring(1,2),16)-Convert.ToUInt32(temp1);
								}
								readline_string = file_open_stream1.ReadLine();
								// A type 04 record between data records updates DD and is skipped.
								if(readline_string.Substring(8,1) == "4")//判断高16为地址
								{
									DD = readline_string.Substring(9,4);
									readline_string = file_open_stream1.ReadLine();
								}
							}
						}
					}		
					readline_string = file_open_stream1.ReadLine();
				}
			}

			if(filepath_string.Substring(filepath_string.Length-4,4) == ".s19" || filepath_string.Substring(filepath_string.Length-4,4) == ".S19" || filepath_string.Substring(filepath_string.Length-4,4) == ".mot" || filepath_string.Substring(filepath_string.Length-4,4) == ".MOT")
			{
				while(readline_string!=null)
				{
					if(readline_string.Length < 10)
					{
						readline_string = file_open_stream1.ReadLine();
						continue;
					}
					if(readline_string.Substring(0,2) == "S3")//起始地址数据长度
					{
						uint temp=Convert.ToUInt32(readline_string.Substring(4,8),16);
						if(readline_string.Substring(0,2) == "S3" && start_add >= temp && Convert.ToUInt32(start_add-temp) < Convert.ToUInt32(readline_string.Substring(2,2),16)-5)//判断数据段类型，判断数据是否在段内
						{
							while(datalength_int > 0 && readline_string.Substring(0,2) == "S3")
							{
								temp=Convert.ToUInt32(readline_string.Substring(4,8),16);
								int temp1=Convert.ToInt32(start_add-temp);//偏移
								// S3 version: count - 5 data bytes per record, data from character
								// 12, and collection stops at the first record that is not S3.
								if(Convert.ToInt32(readline_string.Substring(2,2),16)-5-temp1 >= datalength_int/2)
								{
									str_data += readline_string.Substring(12+temp1*2,datalength_int);
									datalength_int = datalength_int - (Convert.ToInt32(readline_string.Substring(2,2),16)*2 - 10 - temp1*2);
								}
								else
								{
									str_data += readline_string.Substring(12+temp1*2,Convert.ToInt32(readline_string.Substring(2,2),16)*2 - 10 - temp1*2);
									datalength_int = datalength_int - (Convert.ToInt32(readline_string.Substring(2,2),16)*2 - 10 - temp1*2);
									start_add += Convert.ToUInt32(readline_string.Substring(2,2),16)-5-Convert.ToUInt32(temp1);
								}
								readline_string = file_open_stream1.ReadLine();
							}
						}
					}
					readline_string = file_open_stream1.ReadLine();
				}
			}
			file_open_stream1.Close();file_open_stream.Close();

			// The output name comes from path_string and its type from suffix_name_string:
			// "app.hex" gives "app-getdata_hex.txt".
			if(suffix_name_string=="hex" || suffix_name_string=="HEX")//如果是hex文件 save
			{
                StreamWriter outData = new StreamWriter(path_string.Remove(path_string.Length - 4, 4) + "-getdata_hex.txt", false); 
				outData.Write(str_data);
				outData.Close();
			}
			if(suffix_name_string=="S19" || suffix_name_string=="s19")//如果是s19文件 save
			{
                StreamWriter outData = new StreamWriter(path_string.Remove(path_string.Length - 4, 4) + "-getdata_s19.txt", false); 
				outData.Write(str_data);
				outData.Close();
			}
			return str_data;
		}

		/// <summary>
		/// 生成以FF填充的s19文件
		/// </summary>
		/// <param name="start_add_string">起始地址</param>
		/// <param name="filelength_string">文件数据长度（16进制字节数）</param>
		private void CreatFile(string start_add_string, string filelength_string)
		{
			// Builds S3 records filled with FF from the start address for filelength_string bytes
			// (hex), 0x14 = 20 bytes per record, and writes them to creat.s19. The suffix is set
			// to "s19" so jiaoyanhe uses the S-record sum, and it stays so for later calls on this
			// object.
			suffix_name_string="s19";
			StringCollection sortcollection=new StringCollection();
			uint start_add=Convert.ToUInt32(start_add_string,16);
			int file_length=Convert.ToInt32(filelength_string,16);
			string temp=null;
            while(file_length > 0)
            {  
                string string_add = Convert.ToString(start_add,16).PadLeft(8,'0').ToUpper();
                if(file_length >= 0x14)
                {
                    string temp_ff=null;
                    for(int n=0;n<0x14;n++)
                    {
                        temp_ff+="FF";
                    }
                    // The fixed count 0x19 = 25 covers 4 address bytes, 20 data bytes and 1
                    // checksum byte.
                    string str1="S319"+string_add+temp_ff;
                    string str2=jiaoyanhe(str1);
                    temp=str1+str2;
                    file_length-=0x14;
                    start_add+=0x14;
                }
                else
                {
                    string temp1=null;
                    for(int n=0;n<file_length;n++)
                    {
                        temp1+="FF";
                    }
                    // The last record holds the remainder with a count of remainder + 5. Example:
                    // length "30" (48 bytes) gives records of 20, 20 and 8 bytes, the last with
                    // count 0x0D.
                    string str3="S3"+Convert.ToString(file_length+5,16).PadLeft(2,'0').ToUpper()+string_add+temp1;
                    string str4=jiaoyanhe(str3);
                    temp=str3+str4;
                    file_length=0;
                    start_add+=System.Convert.ToUInt32(file_length);
                }
				sortcollection.Add(temp);
			}
				
			string[] string_array=new string[sortcollection.Count];
			sortcollection.CopyTo(string_array,0);
			int string_arraynum=sortcollection.Count;

			StreamWriter savefile_write = new StreamWriter(AppDomain.CurrentDomain + "\\creat.s19",false); 
					
			int num=string_arraynum,i=num;
			while(num!=0)
			{
				savefile_write.WriteLine(string_array[i-num]);
				num--;
			}				
			savefile_write.Close();
		}

		/// <summary>
		/// 计算s19 hex 文件校验和
		/// </summary>
		/// <param name="line">待处理的srec信息</param>
		/// <returns>计算校验之后的srec信息</returns>
		private string jiaoyanhe(string line)
		{
			// Returns only the two checksum digits for a record passed without them; the algorithm
			// follows suffix_name_string, and with neither format the result is null.
			string index=null;
			if(suffix_name_string=="s19" || suffix_name_string=="S19")
			{
                int num = 0;
				string[] temp_string=new string[line.Length/2];
				// S-record: starting at pair 1 skips the two-character type, so count, address and
				// data bytes are summed; 0xFF - sum is the one's complement, and the last two hex
				// digits are kept even when it is negative, since Convert.ToString prints a
				// negative int in 32-bit two's complement. Example: "S1030000" sums 03 + 00 + 00 =
				// 3, giving "FC".
				for (int temp_int = 1; temp_int < line.Length / 2; temp_int++)
				{
					temp_string[temp_int]=line.Substring(temp_int*2,2);
					num+=Convert.ToInt32(temp_string[temp_int],16);
				}
                int temp = 0xFF - num;
				string string_hex=Convert.ToString(temp,16).PadLeft(2,'0');
				index=string_hex.Substring(string_hex.Length-2,2).ToUpper();


			}
			if(suffix_name_string=="HEX" || suffix_name_string=="hex")
			{
                int num = 0;
				string[] temp_string=new string[(line.Length-1)/2];
				// Intel HEX: pairs from character 1 skip the colon, and the last two digits of the
				// negated sum form the two's-complement checksum. Example: ":0100000001" sums 1 +
				// 0 + 0 + 0 + 1 = 2, and -2 prints as fffffffe, giving "FE".
				for (int temp_int = 0; temp_int < (line.Length - 1) / 2; temp_int++)
				{
					temp_string[temp_int]=line.Substring(temp_int*2+1,2);
					num+=Convert.ToInt32(temp_string[temp_int],16);
				}
                int temp = -num;
				string string_hex=Convert.ToString(temp,16).PadLeft(2,'0');
				index=string_hex.Substring(string_hex.Length-2,2).ToUpper();
			}

			return index;
		}

		/// <summary>
		/// 获取文件数据中空白区域，判断范围在StrStartAdd到StrEndAdd，默认5000个字节为一段空白
		/// </summary>
		/// <param name="filepath_string">文件完整路径</param>
		/// <param name="strStartAdd">起始地址</param>
		/// <param name="strEndAdd">结束地址</param>
		/// <returns>返回数据区间，偶数位为起始地址，奇数位为结束地址</returns>
		public ArrayList DataAreaNull(string filepath_string, string strStartAdd, string strEndAdd)
		{
			// Scans records whose addresses fall between strStartAdd and strEndAdd and counts F
			// characters in their data to mark long FF-filled stretches, building a start/end list
			// like DataAreaArraylist's. Any exception ends the scan and the list gathered so far
			// is returned.
			ArrayList temp_area_arraylist = new ArrayList();
			try
			{


				FileStream file_inquiry_strema = new FileStream(filepath_string,FileMode.Open, FileAccess.Read);
				StreamReader file_inquiry_streamreadera = new StreamReader(file_inquiry_strema, System.Text.Encoding.GetEncoding("gb2312"));


				string readlin_string=file_inquiry_streamreadera.ReadLine();
				int temp_num=1;//用于AddressArea_arraylist写入起始地址计数
				int n=1;//用于AddressArea_arraylist写入结束地址计数
				int num=0;//s 起始行长度
				int j=0;//hex起始行长度
				int i=0;
				string m=null;//hex 起始扩展地址
				string strdata = "";
				// Both bounds are parsed as hex; the window test below compares each record's
				// start with strStartAdd and with strEndAdd minus the record's length.
				uint strat_add_na = Convert.ToUInt32(strStartAdd, 16);
				uint end_add_na = Convert.ToUInt32(strEndAdd, 16);
				// iFFNum carries the current run of F characters across records and is reset
				// whenever another character ends the run.
				int iFFNum = 0;
				string strdata2 = "";
				uint start_address_na = 0;
				uint length_na = 0;
				while(readlin_string!=null)
				{
					if(readlin_string.Length<4)//行太短 不能读起始地址
					{
						readlin_string=file_inquiry_streamreadera.ReadLine();
						continue;
					}

					if(suffix_name_string=="s19"||suffix_name_string=="S19" || suffix_name_string=="mot"||suffix_name_string=="MOT")
					{
						if(readlin_string.Substring(0,2)=="S0"||readlin_string.Substring(0,2)=="S7"||readlin_string.Substring(0,2)=="S8"||readlin_string.Substring(0,2)=="S9")
						{
							readlin_string=file_inquiry_streamreadera.ReadLine();
							continue;
						}

						if(readlin_string.Substring(0,2)=="S3")//起始地址数据长度
						{
							num=4;
						}
						if(readlin_string.Substring(0,2)=="S2")
						{
							num=3;
						}
						if(readlin_string.Substring(0,2)=="S1")
						{
							num=2;
						}
						start_address_na = Convert.ToUInt32(readlin_string.Substring(4, num * 2), 16);//数据段起始地址
						length_na = Convert.ToUInt32(readlin_string.Substring(2, 2), 16) - Convert.ToUInt32(num) - 1;//每一行数据长度

						// Records inside the window are handled one after another; the first one
						// also opens the list with its address.
						while (start_address_na <= end_add_na - length_na && start_address_na >= strat_add_na)
						{
							//开始读起始地址
							if (temp_num == 1)//起始地址只要获取一次
							{

								temp_area_arraylist.Add(readlin_string.Substring(4, num * 2));//数据段起始地址
								temp_num++;

							}

							strdata = readlin_string.Substring(4, num * 2);
							start_address_na = Convert.ToUInt32(readlin_string.Substring(4, num * 2), 16);//数据段起始地址
							length_na = Convert.ToUInt32(readlin_string.Substring(2, 2), 16) - Convert.ToUInt32(num) - 1;//每一行数据长度
							strdata2 = readlin_string.Substring(4 + num * 2, (int)length_na * 2);

							char[] ch = strdata2.ToCharArray();
							// Only the leading F characters of a record are counted: at the first
							// other character, a run above iLimite adds entries at start - 1 and
							// start + length, otherwise the last entry is replaced by start +
							// length, and the scan of this record stops. A record made entirely of
							// F characters adds all of them to the run.
							foreach (char chr in ch)
							{
								if (chr == 'F' || chr == 'f')
								{
									iFFNum++;
								}
								else
								{
									if (iFFNum > iLimite)
									{
										temp_area_arraylist.Add(Convert.ToString(start_address_na - 1, 16).PadLeft(8, '0').ToUpper());
										temp_area_arraylist.Add(Convert.ToString(start_address_na + length_na, 16).PadLeft(8, '0').ToUpper());
										iFFNum = 0;
									}
									else
									{
										temp_area_arraylist.RemoveAt(temp_area_arraylist.Count - 1);
										temp_area_arraylist.Add(Convert.ToString(start_address_na + length_na, 16).PadLeft(8, '0').ToUpper());
										iFFNum = 0;
									}
									break;
								}
							}

							// The next record is read; if it still lies in the window the loop
							// handles it, and if it lies past the window's end its F run settles
							// the last entry and the method returns at its first other character.
							readlin_string = file_inquiry_streamreadera.ReadLine();//读文件的下一行
							strdata = readlin_string.Substring(4, num * 2);
							length_na = Convert.ToUInt32(readlin_string.Substring(2, 2), 16) - Convert.ToUInt32(num) - 1;//每一行数据长度
							start_address_na = Convert.ToUInt32(readlin_string.Substring(4, num * 2), 16);//数据段起始地址
							strdata2 = readlin_string.Substring(4 + num * 2, (int)length_na * 2);
							if (start_address_na > end_add_na - length_na)
							{
								char[] ch1 = strdata2.ToCharArray();
								foreach (char chr1 in ch1)
								{
									if (chr1 == 'F' || chr1 == 'f')
									{
										iFFNum++;
									}
									else
									{
										if (iFFNum > iLimite)
										{
											temp_area_arraylist.Add(Convert.ToString(start_address_na - 1, 16).PadLeft(8, '0').ToUpper());
											iFFNum = 0;
											file_inquiry_strema.Close();
											file_inquiry_streamreadera.Close();
											return temp_area_arraylist;
										}
										else
										{
											temp_area_arraylist.RemoveAt(temp_area_arraylist.Count - 1);
											iFFNum = 0;
											file_inquiry_strema.Close();
											file_inquiry_streamreadera.Close();
											return temp_area_arraylist;
										}
									}
								}
								// A record made wholly of F at the window's end: a run above
								// iLimite closes with that record's last byte, otherwise the last
								// entry is removed.
								if (iFFNum > iLimite)
								{
									temp_area_arraylist.Add(Convert.ToString(start_address_na + length_na - 1, 16).PadLeft(8, '0').ToUpper());
									iFFNum = 0;
									break;
								}
								else
								{
									temp_area_arraylist.RemoveAt(temp_area_arraylist.Count - 1);
									iFFNum = 0;
									break;
								}
							}
						}
						// After the window loop the next line is read for the outer scan.
						readlin_string = file_inquiry_streamreadera.ReadLine();
					}
					// The HEX handling keeps DataAreaArraylist's type 02 area logic, while the
					// type 04 block applies the F-run logic inside the window.
					if(suffix_name_string=="HEX"||suffix_name_string=="hex")
					{
						//以下是非数据头行的处理
						if(readlin_string.Substring(8,1)!="1"&&readlin_string.Substring(8,1)!="2"&&readlin_string.Substring(8,1)!="4"&&(i==0||readlin_string.Substring(8,1)!="0"))
						{
							readlin_string=file_inquiry_streamreadera.ReadLine();
							continue;
						}
						if(readlin_string.Substring(8,1)=="1")
						{
							readlin_string=file_inquiry_streamreadera.ReadLine();
							continue;
						}

						if(readlin_string.Substring(8,1)=="2")
						{
							j=1;
							m=readlin_string.Substring(9,1);
							i=2;

							readlin_string=file_inquiry_streamreadera.ReadLine();
						}


						if(i==2)
						{
							if(temp_num==1)
							{
								temp_area_arraylist.Add(m+readlin_string.Substring(3,4));//数据段起始地址
								temp_num++;
							}
							if(readlin_string.Substring(8,1)=="0")
							{
								strdata=readlin_string.Substring(3,4);
								start_address_na = Convert.ToUInt32(m + strdata, 16);
								length_na = Convert.ToUInt32(readlin_string.Substring(1, 2), 16);//每一行数据长度

								readlin_string=file_inquiry_streamreadera.ReadLine();

								// Here only a missing line or a type 01 record closes the area.
								if(readlin_string==null||readlin_string.Substring(8,1)=="1")//遇到文件结束符
								{
									temp_area_arraylist.Add(Convert.ToString(start_address_na+length_na-1,16).PadLeft(8,'0').ToUpper());//数据段结束地址
									continue;
								}

								if(readlin_string.Substring(8,1)=="2")
								{
									m=readlin_string.Substring(9,1);
									j=1;
									i=2;

									readlin_string=file_inquiry_streamreadera.ReadLine();
								}

								string strdata1=readlin_string.Substring(3,4);
								uint next_start_add=Convert.ToUInt32(m+strdata1,16);

								if(start_address_na+length_na==next_start_add)
								{

								}
								else
								{
									temp_area_arraylist.Add(Convert.ToString(start_address_na+length_na-1,16).PadLeft(8,'0').ToUpper());//数据段结束地址

									n++;

									temp_area_arraylist.Add(m+strdata1);

									n++;
								}
							}
						}

						if(readlin_string.Substring(8,1)=="4")
						{
							j=Convert.ToInt32(readlin_string.Substring(1,2),16);
							m=readlin_string.Substring(9,j*2);
							i=4;

							readlin_string=file_inquiry_streamreadera.ReadLine();
						}

						if(i==4)
						{
							strdata = readlin_string.Substring(3, 4);
							start_address_na = Convert.ToUInt32(m + strdata, 16);
							length_na = Convert.ToUInt32(readlin_string.Substring(1, 2), 16);//每一行数据长度
							// Same window loop as the S-record path, with data at character 9 and
							// the byte count as the data length; a type 04 record between data
							// lines updates m before the next address is built.
							while (start_address_na <= end_add_na - length_na && start_address_na >= strat_add_na)
							{
								if (temp_num == 1)
								{

									temp_area_arraylist.Add(m + readlin_string.Substring(3, 4));//数据段起始地址

									temp_num++;
								}
								strdata = readlin_string.Substring(3, 4);
								start_address_na = Convert.ToUInt32(m + strdata, 16);
								length_na = Convert.ToUInt32(readlin_string.Substring(1, 2), 16);//每一行数据长度
								strdata2 = readlin_string.Substring(9, (int)length_na * 2);

								char[] ch = strdata2.ToCharArray();
								foreach (char chr in ch)
								{
									if (chr == 'F' || chr == 'f')
									{
										iFFNum++;
									}
									else
									{
										if (iFFNum > iLimite)
										{
											temp_area_arraylist.Add(Convert.ToString(start_address_na - 1, 16).PadLeft(8, '0').ToUpper());
											temp_area_arraylist.Add(Convert.ToString(start_address_na + length_na, 16).PadLeft(8, '0').ToUpper());
											iFFNum = 0;
										}
										else
										{
											temp_area_arraylist.RemoveAt(temp_area_arraylist.Count - 1);
											temp_area_arraylist.Add(Convert.ToString(start_address_na + length_na, 16).PadLeft(8, '0').ToUpper());

											iFFNum = 0;
										}
										break;
									}
								}

								readlin_string = file_inquiry_streamreadera.ReadLine();

								if (readlin_string.Substring(8, 1) == "4")
								{
									j = Convert.ToInt32(readlin_string.Substring(1, 2), 16);
									m = readlin_string.Substring(9, j * 2);

									readlin_string = file_inquiry_streamreadera.ReadLine();
								}

								strdata = readlin_string.Substring(3, 4);
								start_address_na = Convert.ToUInt32(m + strdata, 16);
								length_na = Convert.ToUInt32(readlin_string.Substring(1, 2), 16);//每一行数据长度
								strdata2 = readlin_string.Substring(9, (int)length_na * 2);
								if (start_address_na > end_add_na - length_na)//读完此行数据以后判断是否是数据区结尾
								{
									char[] ch1 = strdata2.ToCharArray();
									foreach (char chr1 in ch1)
									{
										if (chr1 == 'F' || chr1 == 'f')
										{
											iFFNum++;
										}
										else
										{
											if (iFFNum > iLimite)
											{
												temp_area_arraylist.Add(Convert.ToString(start_address_na - 1, 16).PadLeft(8, '0').ToUpper());
												iFFNum = 0;
												file_inquiry_strema.Close();
												file_inquiry_streamreadera.Close();
												return temp_area_arraylist;
											}
											else
											{
												temp_area_arraylist.RemoveAt(temp_area_arraylist.Count - 1);
												iFFNum = 0;
												file_inquiry_strema.Close();
												file_inquiry_streamreadera.Close();
												return temp_area_arraylist;
											}
										}
									}
									if (iFFNum > iLimite)
									{
										temp_area_arraylist.Add(Convert.ToString(start_address_na + length_na - 1, 16).PadLeft(8, '0').ToUpper());
										iFFNum = 0;
										break;
									}
									else
									{
										temp_area_arraylist.RemoveAt(temp_area_arraylist.Count - 1);
										iFFNum = 0;
										break;
									}

								}									
							}
							readlin_string = file_inquiry_streamreadera.ReadLine();
						}
					}
				}


				file_inquiry_strema.Close();file_inquiry_streamreadera.Close();
				return temp_area_arraylist;
			}
			catch
			{
				return temp_area_arraylist;				
			}
		}
        #region
		/// <summary>
		/// 获取文件数据区间，偶数位为起始地址，奇数位为结束地址
		/// </summary>
		/// <param name="filepath_string">文件完整路径</param>
		/// <returns></returns>
		public ArrayList DataArea_arraylist(string filepath_string)
		{
			// Area scan like DataAreaArraylist, but it also accepts the mot suffix and treats type
			// 04 records differently: a run of consecutive 04 records is consumed in one go, and
			// whenever a 04 record follows type 02 addressing, the list gathered so far is cleared
			// and restarted.
			ArrayList temp_area_arraylist = new ArrayList();
			try
			{


				FileStream file_inquiry_strema = new FileStream(filepath_string,FileMode.Open, FileAccess.Read);
				StreamReader file_inquiry_streamreadera = new StreamReader(file_inquiry_strema, System.Text.Encoding.GetEncoding("gb2312"));


				string readlin_string=file_inquiry_streamreadera.ReadLine();
				int temp_num=1;//用于AddressArea_arraylist写入起始地址计数
				int n=1;//用于AddressArea_arraylist写入结束地址计数
				int num=0;//s 起始行长度
				int j=0;//hex起始行长度
				int i=0;
				string m=null;//hex 起始扩展地址


				while(readlin_string!=null)
				{
					if(readlin_string.Length<4)//行太短 不能读起始地址
					{
						readlin_string=file_inquiry_streamreadera.ReadLine();
						continue;
					}

					if(suffix_name_string=="s19"||suffix_name_string=="S19" || suffix_name_string=="mot"||suffix_name_string=="MOT")
					{
						if(readlin_string.Substring(0,2)=="S0"||readlin_string.Substring(0,2)=="S7"||readlin_string.Substring(0,2)=="S8"||readlin_string.Substring(0,2)=="S9")
						{
							readlin_string=file_inquiry_streamreadera.ReadLine();
							continue;
						}

						if(readlin_string.Substring(0,2)=="S3")//起始地址数据长度
						{
							num=4;
						}
						if(readlin_string.Substring(0,2)=="S2")
						{
							num=3;
						}
						if(readlin_string.Substring(0,2)=="S1")
						{
							num=2;
						}

						//开始读起始地址
						if(temp_num==1)//起始地址只要获取一次
						{

							temp_area_arraylist.Add(readlin_string.Substring(4,2*num));//数据段起始地址
							temp_num++;

						}

						string strdata=readlin_string.Substring(4,2*num);
						uint start_address=Convert.ToUInt32(readlin_string.Substring(4,2*num),16);//数据段起始地址
						uint length=Convert.ToUInt32(readlin_string.Substring(2,2),16)-Convert.ToUInt32(num)-1;//每一行数据长度
						readlin_string=file_inquiry_streamreadera.ReadLine();//读文件的下一行

						//以下读不到数据，要读文件的下两行
						while(readlin_string!=null&&readlin_string.Length<4)
						{
							readlin_string=file_inquiry_streamreadera.ReadLine();
						}

						if(readlin_string==null)//遇到文件结束符
						{
							temp_area_arraylist.Add(Convert.ToString(start_address+length-1,16).PadLeft(8,'0').ToUpper());//数据段结束地址
							continue;
						}


						if(readlin_string.Substring(0,2)=="S7"||readlin_string.Substring(0,2)=="S8"||readlin_string.Substring(0,2)=="S9")
						{
							temp_area_arraylist.Add(Convert.ToString(start_address+length-1,16).PadLeft(8,'0').ToUpper());//数据段结束地址
							continue;
						}

						string strdata2=readlin_string.Substring(4,2*num);
						uint next_start_address=Convert.ToUInt32(readlin_string.Substring(4,2*num),16);
						if(start_address+length==next_start_address)
						{
						}
						else
						{
							temp_area_arraylist.Add(Convert.ToString(start_address+length-1,16).PadLeft(8,'0').ToUpper());//数据段结束地址

							n++;
							temp_area_arraylist.Add(strdata2);

							n++;
						}

					}
					if(suffix_name_string=="HEX"||suffix_name_string=="hex")
					{
						//以下是非数据头行的处理
						if(readlin_string.Substring(8,1)!="1"&&readlin_string.Substring(8,1)!="2"&&readlin_string.Substring(8,1)!="4"&&(i==0||readlin_string.Substring(8,1)!="0"))
						{
							readlin_string=file_inquiry_streamreadera.ReadLine();
							continue;
						}
						if(readlin_string.Substring(8,1)=="1")
						{
							readlin_string=file_inquiry_streamreadera.ReadLine();
							continue;
						}

						if(readlin_string.Substring(8,1)=="2")
						{
							j=1;
							m=readlin_string.Substring(9,1);
							i=2;

							readlin_string=file_inquiry_streamreadera.ReadLine();
						}


						if(i==2)
						{
							if(temp_num==1)
							{
								temp_area_arraylist.Add(m+readlin_string.Substring(3,4));//数据段起始地址
								temp_num++;
							}
							if(readlin_string.Substring(8,1)=="0")
							{
								string strdata=readlin_string.Substring(3,4);
								uint start_add=Convert.ToUInt32(m+strdata,16);
								uint length=Convert.ToUInt32(readlin_string.Substring(1,2),16);//每一行数据长度


								readlin_string=file_inquiry_streamreadera.ReadLine();

								if(readlin_string==null||readlin_string.Substring(8,1)=="1"||readlin_string.Substring(8,1)=="3"||readlin_string.Substring(8,1)=="5")//遇到文件结束符
								{
									temp_area_arraylist.Add(Convert.ToString(start_add+length-1,16).PadLeft(8,'0').ToUpper());//数据段结束地址
									continue;
								}

								if(readlin_string.Substring(8,1)=="2")
								{
									m=readlin_string.Substring(9,1);
									j=1;
									i=2;

									readlin_string=file_inquiry_streamreadera.ReadLine();
								}

								string strdata1=readlin_string.Substring(3,4);
								uint next_start_add=Convert.ToUInt32(m+strdata1,16);

								if(start_add+length==next_start_add)
								{

								}
								else
								{
									temp_area_arraylist.Add(Convert.ToString(start_add+length-1,16).PadLeft(8,'0').ToUpper());//数据段结束地址

									n++;

									temp_area_arraylist.Add(m+strdata1);

									n++;
								}

							}
						}

						// Each 04 record in the run replaces m; when addressing so far came from a
						// type 02 record, the list and temp_num are reset so the next data line
						// opens a new first area.
						while(readlin_string.Substring(8,1)=="4")
						{
							j=Convert.ToInt32(readlin_string.Substring(1,2),16);
							m=readlin_string.Substring(9,j*2);
							if(i==2)
							{
								temp_num=1;
								temp_area_arraylist.Clear();

							}
							i=4;

							readlin_string=file_inquiry_streamreadera.ReadLine();
						}

						if(i==4)
						{
							if(temp_num==1)
							{

								temp_area_arraylist.Add(m+readlin_string.Substring(3,4));//数据段起始地址

								temp_num++;
							}
							if(readlin_string.Substring(8,1)=="0")
							{
								string strdata=readlin_string.Substring(3,4);
								uint start_add=Convert.ToUInt32(m+strdata,16);
								uint length=Convert.ToUInt32(readlin_string.Substring(1,2),16);//每一行数据长度


								readlin_string=file_inquiry_streamreadera.ReadLine();


								if(readlin_string==null||readlin_string.Substring(8,1)=="1"||readlin_string.Substring(8,1)=="3"||readlin_string.Substring(8,1)=="5")//遇到文件结束符
								{
									temp_area_arraylist.Add(Convert.ToString(start_add+length-1,16).PadLeft(8,'0').ToUpper());//数据段结束地址
									continue;
								}
								else
								{
									if(readlin_string.Substring(8,1)=="4")
									{
										j=Convert.ToInt32(readlin_string.Substring(1,2),16);
										m=readlin_string.Substring(9,j*2);

										readlin_string=file_inquiry_streamreadera.ReadLine();
									}


									string strdata1=readlin_string.Substring(3,4);
									uint next_start_add=Convert.ToUInt32(m+strdata1,16);

									if(start_add+length==next_start_add)
									{

									}
									else
									{
										temp_area_arraylist.Add(Convert.ToString(start_add+length-1,16).PadLeft(8,'0').ToUpper());//数据段结束地址

										n++;

										temp_area_arraylist.Add(m+strdata1);

										n++;
									}
								}

							}
						}

					}
				}


				file_inquiry_strema.Close();file_inquiry_streamreadera.Close();
				return temp_area_arraylist;

			}
			catch(Exception)
			{
			}
			return temp_area_arraylist;
		}
        #endregion
    }
}
