using System;
using System.Net.Sockets;
using System.Threading;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using NativeInterop;
using Crestron.Infrastructure;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Net.Security;
using IO = System.IO;
namespace Crestron.Logos.SplusLibrary
{
    /// <summary>
    /// A collection of SIMPL+ native methods that are commonly used in SIMPL+ programs.
    /// </summary>
    public class Functions
    {
        static Random rnd;
        static int localSeed = 0;
        static object ResizeDoubleDimArraySyncObject = new object();
        static object ResizeSingleDimArraySyncObject = new object();
        static object ResizeStringSyncObject = new object();
        static object RandomSyncObject = new object();

        private Functions()
        {
        }

          /// <summary>
          /// Sends a pulse output for the specified length of time.
          /// </summary>
          /// <param name="pulseTime">Time (in hundredths of a second) that the pulse output should be held high before returning to 0.</param>
          /// <param name="output">Name of the digital output on which the pulse should occur.</param>
          public static void Pulse(int pulseTime, DigitalOutput output)
          {
              output.Pulse(pulseTime);
          }

          /// <summary>
          /// Used to indicate to the compiler what series processor will be targeted for the compiled module.  Must be at the beginning of a SIMPL+ program.
          /// </summary>
          /// <returns>Series number indicator.</returns>
          public static int GetSeries()
          {
              return 3;
          }

          /// <summary>
          /// Clears the contents of a String variable. 
          /// </summary>
          /// <param name="str">Name of the variable to be cleared; resulting value of string equals "".</param>
          public static void ClearBuffer(CrestronString str)
          {
              // The cleared value is pushed to the logic side straight away, so outputs wired to
              // the string see the empty value.
              str.ClearBuffer();
              str.SendValueToLogic();
          }

          /// <summary>
          /// Return the starting index of the first occurrence of the specified string in a given string.
          /// </summary>
          /// <param name="matchStr">String to be found. Wildcard is * (for example, "*printer*").</param>
          /// <param name="source">String to be searched.</param>
          /// <returns>Starting index of matching string.</returns>
          public static int Find(CrestronString matchStr, CrestronString source)
          {
              // Positions are 1-based, so a search from the start begins at 1.
              return source.Find(matchStr.ToString(), 1);
          }

          /// <summary>
          /// Return the starting index of the first occurrence of the specified string in a given string.
          /// </summary>
          /// <param name="matchStr">String to be found. Wildcard is * (for example, "*printer*").</param>
          /// <param name="source">String to be searched.</param>
          /// <param name="startPos">Starting position in source string to begin search.</param>
          /// <returns>Starting index of matching string.</returns>
          public static int Find(CrestronString matchStr, CrestronString source, int startPos)
          {
              return source.Find(matchStr.ToString(), startPos);
          }

          /// <summary>
          /// Return the starting index of the first occurrence of the specified string in a given string.
          /// </summary>
          /// <param name="matchStr">String to be found. Wildcard is * (for example, "*printer*").</param>
          /// <param name="source">String to be searched.</param>
          /// <returns>Starting index of matching string.</returns>
          public static int Find(string matchStr, CrestronString source)
          {
              return source.Find(matchStr, 1);
          }

          /// <summary>
          /// Return the starting index of the first occurrence of the specified string in a given string.
          /// </summary>
          /// <param name="matchStr">String to be found. Wildcard is * (for example, "*printer*").</param>
          /// <param name="source">String to be searched.</param>
          /// <param name="startPos">Starting position in source string to begin search.</param>
          /// <returns>Starting index of matching string.</returns>
          public static int Find(string matchStr, CrestronString source, int startPos)
          {
              return source.Find(matchStr, startPos);
          }

          /// <summary>
          /// Case-insensitive version of Find function. Return the starting index of the first occurrence of the specified string in a given string.
          /// </summary>
          /// <param name="matchStr">String to be found. </param>
          /// <param name="source">String to be searched.</param>
          /// <returns>Starting index of matching string.</returns>
          public static int FindNoCase(string matchStr, CrestronString source)
          {
              return source.FindNoCase(matchStr, 1);
          }

          /// <summary>
          /// Case-insensitive version of Find function. Return the starting index of the first occurrence of the specified string in a given string.
          /// </summary>
          /// <param name="matchStr">String to be found.</param>
          /// <param name="source">String to be searched.</param>
          /// <param name="startPos">Starting position in source string to begin search. </param>
          /// <returns>Starting index of matching string.</returns>
          public static int FindNoCase(string matchStr, CrestronString source, int startPos)
          {
              return source.FindNoCase(matchStr, startPos);
          }

          /// <summary>
          /// Case-insensitive version of Find function. Return the starting index of the first occurrence of the specified string in a given string.
          /// </summary>
          /// <param name="matchStr">String to be found.</param>
          /// <param name="source">String to be searched.</param>
          /// <returns>Starting index of matching string.</returns>
          public static int FindNoCase(CrestronString matchStr, CrestronString source)
          {
              return source.FindNoCase(matchStr.ToString(), 1);
          }

          /// <summary>
          /// Case-insensitive version of Find function. Return the starting index of the first occurrence of the specified string in a given string.
          /// </summary>
          /// <param name="matchStr">String to be found.</param>
          /// <param name="source">String to be searched.</param>
          /// <param name="startPos">Starting position in source string to begin search.</param>
          /// <returns>Starting index of matching string.</returns>
          public static int FindNoCase(CrestronString matchStr, CrestronString source, int startPos)
          {
              return source.FindNoCase(matchStr.ToString(), startPos);
          }

          /// <summary>
          /// Waits an infinite amount of time for specified string to be read on the string input. When the matching string is read, function returns all data read from the string input, up to and including the matched data.
          /// </summary>
          /// <param name="matchStr">Sequential characters to be matched against the input string. "*" is wildcard. </param>
          /// <param name="input">The source string (serial or ip input) from which the chars are read.</param>
          /// <returns>String of data up to matched string.</returns>
          public static CrestronString Gather(CrestronString matchStr, StringInput input)
          {
              return input.Gather(matchStr.Value.ToString(), -2);
          }

          /// <summary>
          /// Waits an a specified amount of time for specified string to be read on the string input. When the matching string is read, function returns all data read from the string input, up to and including the matched data, or until the timeout value elapses.
          /// </summary>
          /// <param name="matchStr">Sequential characters to be matched against the input string. "*" is wildcard. </param>
          /// <param name="input">The source string (serial or ip input) from which the chars are read.</param>
          /// <param name="timeout">User timeout - amount of time to wait for string to be matched. If timeout=-2, won't return until string is matched. If timeout=-1, Gather returns immediately with no waiting. If timeout=0 to INT_MAX, Gather will wait for matched string or timeout to expire.</param>
          /// <returns>String of data up to matched string or until specified timeout elapses.</returns>
          public static CrestronString Gather(CrestronString matchStr, StringInput input, int timeout)
          {
              return input.Gather(matchStr.Value.ToString(), timeout);
          }

          /// <summary>
          /// Waits an infinite amount of time for specified string to be read on the String input. When the matching string is read, function returns all data read from the string input, up to and including the matched data.
          /// </summary>
          /// <param name="matchStr">Sequential characters to be matched against the input string. "*" is wildcard. </param>
          /// <param name="input">The source string (serial or ip input) from which the chars are read.</param>
          /// <returns>String of data up to matched string.</returns>
          public static CrestronString Gather(string matchStr, StringInput input)
          {
              return input.Gather(matchStr, -2);
          }

          /// <summary>
          /// Waits an a specified amount of time for specified string to be read on the String input. When the matching string is read, function returns all data read from the string input, up to and including the matched data, or until the specified timeout elapses.
          /// </summary>
          /// <param name="matchStr">Sequential characters to be matched against the input string. "*" is wildcard. </param>
          /// <param name="input">The source string (serial or ip input) from which the chars are read.</param>
          /// <param name="Timeout">User timeout - amount of time to wait for string to be matched. If timeout=-2, won't return until string is matched. If timeout=-1, Gather returns immediately with no waiting. If timeout=0 to INT_MAX, Gather will wait for matched string or timeout to expire.</param>
          /// <returns>String of data up to matched string or until specified timeout elapses.</returns>
          public static CrestronString Gather(string matchStr, StringInput input, int Timeout)
          {
              return input.Gather(matchStr, Timeout);
          }

          /// <summary>
          /// Waits an infinite amount of time for specified number of characters to be read from input string. When the specified number of characters are read, function returns all data read.
          /// </summary>
          /// <param name="length">Number of characters to be read.</param>
          /// <param name="input">The source string (serial or ip input) from which the chars are read.</param>
          /// <returns>String of data up to specified number of characters.</returns>
          public static CrestronString Gather(int length, StringInput input)
          {
              return input.Gather(length, -2);
          }

          /// <summary>
          /// Waits an a specified amount of time for specified number of characters to be read from input. When the specified number of characters are read, or until the specified timeout elapses, function returns all data read.
          /// </summary>
          /// <param name="length">Number of characters to be read.</param>
          /// <param name="input">The source string (serial or ip input) from which the chars are read.</param>
          /// <param name="timeout">User timeout - amount of time to wait for specified number of chars. If timeout=-2, won't return until specifed number of chars are matched. If timeout=-1, Gather returns immediately with no waiting. If timeout=0 to INT_MAX, Gather will wait for specifed number of chars or timeout to expire.</param>
          /// <returns>String of data up to specified number of characters, or until specified timeout elapses.</returns>
          public static CrestronString Gather(int length, StringInput input, int timeout)
          {
              return input.Gather(length, timeout);
          }

          /// <summary>
          /// Get the ASCII value of the first character in a String variable. 
          /// </summary>
          /// <param name="input">The String variable.</param>
          /// <returns>ASCII value. If string is empty, returns 65535.</returns>
          public static ushort GetC(CrestronString input)
          {
              return input.GetC();
          }

          /// <summary>
          /// Return a specified number of characters from the left side in a string variable. 
          /// </summary>
          /// <param name="input">String variable that contains the characters.</param>
          /// <param name="length">Number of characters to be returned.</param>
          /// <returns>value of the string that is returned.</returns>
          public static CrestronString Left(CrestronString input, int length)
          {
              return input.Left(length);
          }

          /// <summary>
          /// Return the buffer length of a String. 
          /// </summary>
          /// <param name="input">The string variable to be measured.</param>
          /// <returns>Length of the string in bytes.</returns>
          public static int Len(CrestronString input)
          {
              return input.Len();
          }

          /// <summary>
          /// Return the number of characters in a given string.
          /// </summary>
          /// <param name="input">The String to be measured.</param>
          /// <returns>Length of the string in characters.</returns>
          public static int Length(CrestronString input)
          {
              return input.Length();
          }

          /// <summary>
          /// Return all lowercase characters in a String. 
          /// </summary>
          /// <param name="input">String variable that contains the characters.</param>
          /// <returns>New value of the string.</returns>
          public static CrestronString Lower(CrestronString input)
          {
              return input.Lower();
          }

          /// <summary>
          /// Return a specified number of characters from any position within a string variable. 
          /// </summary>
          /// <param name="input">String variable that contains the characters.</param>
          /// <param name="startIndex">Starting index position for the character string.</param>
          /// <param name="length">Number of characters to be returned.</param>
          /// <returns>The substring that is returned.</returns>
          public static CrestronString Mid(CrestronString input, int startIndex, int length)
          {
              return input.Mid(startIndex, length);
          }

          /// <summary>
          /// Remove a specified number of characters in the given String, from the left side.
          /// </summary>
          /// <param name="length">Number of characters to remove.</param>
          /// <param name="input">String variable that contains the characters.</param>
          /// <returns>New value of the string.</returns>
          public static CrestronString Remove(int length, CrestronString input)
          {
              return input.Remove(length);
          }

          /// <summary>
          /// Remove characters in the given String, starting at specified position and removing from string length.
          /// </summary>
          /// <param name="matchStr">String to be removed. Wildcard is * (for example, "*printer*").</param>
          /// <param name="input">String variable that contains the characters.</param>
          /// <param name="startPos">Starting position in input string to begin the removal operation.</param>
          /// <returns>New value of the string.</returns>
          public static CrestronString Remove(string matchStr, CrestronString input, int startPos)
          {
              return input.Remove(matchStr, startPos);
          }

          /// <summary>
          /// Remove characters in the given String, starting at specified position and removing from string length.
          /// </summary>
          /// <param name="matchStr">String to be removed.</param>
          /// <param name="input">String variable that contains the characters.</param>
          /// <returns>New value of the string.</returns>
          public static CrestronString Remove(string matchStr, CrestronString input)
          {
              return input.Remove(matchStr, 1);
          }

          /// <summary>
          /// Remove characters in the given String, starting at specified position and removing from string length.
          /// </summary>
          /// <param name="matchStr">String to be removed.</param>
          /// <param name="input">String variable that contains the characters.</param>
          /// <param name="startPos">Starting position in input string to begin the removal operation.</param>
          /// <returns>New value of the string.</returns>
          public static CrestronString Remove(CrestronString matchStr, CrestronString input, int startPos)
          {
              return input.Remove(matchStr.ToString(), startPos);
          }

          /// <summary>
          /// Remove characters in the given String, starting at the first position and removing from string length.
          /// </summary>
          /// <param name="matchStr">String to be removed. Wildcard is * (for example, "*printer*"). </param>
          /// <param name="input">String variable that contains the characters.</param>
          /// <returns>New value of the string.</returns>
          public static CrestronString Remove(CrestronString matchStr, CrestronString input)
          {
              return input.Remove(matchStr.ToString(), 1);
          }

          /// <summary>
          /// Find the starting index of the last occurrence of string, searching backward from the end.
          /// </summary>
          /// <param name="matchStr">String to search for.</param>
          /// <param name="input">String variable to search.</param>
          /// <returns>Integer value with the position. </returns>
          public static int ReverseFind(CrestronString matchStr, CrestronString input)
          {
              return input.ReverseFind(matchStr.ToString());
          }

          /// <summary>
          /// Find the starting index of the last occurrence of string, searching backward from specified starting point.
          /// </summary>
          /// <param name="matchStr">String to search for. Wildcard is * (for example, "*printer*").</param>
          /// <param name="input">String variable to search.</param>
          /// <param name="startPos">Starting position to start search, searching down from this point.</param>
          /// <returns>Integer value with the position.</returns>
          public static int ReverseFind(CrestronString matchStr, CrestronString input, int startPos)
          {
              return input.ReverseFind(matchStr.ToString(), startPos);
          }

          /// <summary>
          /// Find the starting index of the last occurrence of string, searching backward from the end.
          /// </summary>
          /// <param name="matchStr">String to search for. Wildcard is * (for example, "*printer*").</param>
          /// <param name="input">String variable to search.</param>
          /// <returns>Integer value with the position.</returns>
          public static int ReverseFind(string matchStr, CrestronString input)
          {
              return input.ReverseFind(matchStr);
          }

          /// <summary>
          /// Find the starting index of the last occurrence of string, searching backward from specified starting point.
          /// </summary>
          /// <param name="matchStr">String to search for. Wildcard is * (for example, "*printer*").</param>
          /// <param name="input">String variable to search.</param>
          /// <param name="startPos">Starting position to start search, searching down from this point.</param>
          /// <returns>Integer value with the position.</returns>
          public static int ReverseFind(string matchStr, CrestronString input, int startPos)
          {
              return input.ReverseFind(matchStr, startPos);
          }

          /// <summary>
          /// Find the starting index of the last occurrence of string, searching backward from the end.
          /// </summary>
          /// <param name="matchStr">String to search for.</param>
          /// <param name="input">String variable to search.</param>
          /// <returns>Integer value with the position. </returns>
          public static int ReverseFindNoCase(string matchStr, CrestronString input)
          {
              return input.ReverseFindNoCase(matchStr);
          }

          /// <summary>
          /// Find the starting index of the last occurrence of string, searching backward from specified starting point.
          /// </summary>
          /// <param name="matchStr">String to search for.</param>
          /// <param name="input">String variable to search.</param>
          /// <param name="startPos">Starting position to start search, searching down from this point.</param>
          /// <returns>Integer value with the position.</returns>
          public static int ReverseFindNoCase(string matchStr, CrestronString input, int startPos)
          {
              return input.ReverseFindNoCase(matchStr, startPos);
          }

          /// <summary>
          /// Case-insensitive version of ReverseFind. Search for last occurrence of string, searching backward from the end.
          /// </summary>
          /// <param name="matchStr">String to search for.</param>
          /// <param name="input">String variable to search.</param>
          /// <returns>Integer value with the position. </returns>
          public static int ReverseFindNoCase(CrestronString matchStr, CrestronString input)
          {
              return input.ReverseFindNoCase(matchStr.ToString());
          }

          /// <summary>
          /// Case-insensitive version of ReverseFind. Find the starting index of the last occurrence of string, searching backward from specified starting point.
          /// </summary>
          /// <param name="matchStr">String to search for.</param>
          /// <param name="input">String variable to search.</param>
          /// <param name="startPos">Starting position to start search, searching down from this point.</param>
          /// <returns>Integer value with the position.</returns>
          public static int ReverseFindNoCase(CrestronString matchStr, CrestronString input, int startPos)
          {
              return input.ReverseFindNoCase(matchStr.ToString(), startPos);
          }

          /// <summary>
          /// Return a specified number of characters from right side in a String. 
          /// </summary>
          /// <param name="input">The String from which chars are to be copied.</param>
          /// <param name="numChars">Number of chars to copy.</param>
          /// <returns></returns>
          public static CrestronString Right(CrestronString input, int numChars)
          {
              return input.Right(numChars);
          }

          /// <summary>
          /// Return a copy of a given string converted to uppercase input.
          /// </summary>
          /// <param name="input">Input string.</param>
          /// <returns>New string with all lower-case characters converted to upper case.</returns>
          public static CrestronString Upper(CrestronString input)
          {
              return input.Upper();
          }

          /// <summary>
          /// Compares two strings. For sorting purposes, the first string is less if it precedes the second string alphabetically. 
          /// </summary>
          /// <param name="str1">CrestronString to be compared.</param>
          /// <param name="str2">CrestronString to be compared with str1.</param>
          /// <returns>Returns –1 if str1 is less than str2, 0 if str1 equals str2, and 1 if str1 is greater than str2.</returns>
          public static int CompareStrings(CrestronString str1, CrestronString str2)
          {
              return Functions.CompareStrings(str1.Value.ToString(), str2.Value.ToString());
          }

          /// <summary>
          /// Compares two strings. For sorting purposes, the first string is less if it precedes the second string alphabetically. 
          /// </summary>
          /// <param name="str1">String to be compared.</param>
          /// <param name="str2">CrestronString to be compared with str1.</param>
          /// <returns>Returns –1 if str1 is less than str2, 0 if str1 equals str2, and 1 if str1 is greater than str2.</returns>
          public static int CompareStrings(string str1, CrestronString str2)
          {
              return Functions.CompareStrings(str1, str2.Value.ToString());
          }

          /// <summary>
          /// Compares two strings. For sorting purposes, the first string is less if it precedes the second string alphabetically. 
          /// </summary>
          /// <param name="str1">CrestronString to be compared.</param>
          /// <param name="str2">String to be compared with str1.</param>
          /// <returns>Returns –1 if str1 is less than str2, 0 if str1 equals str2, and 1 if str1 is greater than str2.</returns>
          public static int CompareStrings(CrestronString str1, string str2)
          {
              return Functions.CompareStrings(str1.Value.ToString(), str2);
          }

          /// <summary>
          /// Compares two strings. For sorting purposes, the first string is less if it precedes the second string alphabetically. 
          /// </summary>
          /// <param name="str1">String to be compared.</param>
          /// <param name="str2">String to be compared with str1.</param>
          /// <returns>Returns –1 if str1 is less than str2, 0 if str1 equals str2, and 1 if str1 is greater than str2.</returns>
          public static int CompareStrings(string str1, string str2)
          {
              return Math.Sign(System.String.CompareOrdinal(str1, str2));
          }

          /// <summary>
          /// Case-insensitive comparison of two strings. For sorting purposes, the first string is less if it precedes the second string alphabetically. 
          /// </summary>
          /// <param name="str1">CrestronString to be compared.</param>
          /// <param name="str2">CrestronString to be compared with str1.</param>
          /// <returns>Returns –1 if str1 is less than str2, 0 if str1 equals str2, and 1 if str1 is greater than str2.</returns>
          public static int CompareStringsNoCase(CrestronString str1, CrestronString str2)
          {
              return Functions.CompareStringsNoCase(str1.Value.ToString(), str2.Value.ToString());
          }

          /// <summary>
          /// Case-insensitive comparison of two strings. For sorting purposes, the first string is less if it precedes the second string alphabetically. 
          /// </summary>
          /// <param name="str1">String to be compared.</param>
          /// <param name="str2">CrestronString to be compared with str1.</param>
          /// <returns>Returns –1 if str1 is less than str2, 0 if str1 equals str2, and 1 if str1 is greater than str2.</returns>
          public static int CompareStringsNoCase(string str1, CrestronString str2)
          {
              return Functions.CompareStringsNoCase(str1, str2.Value.ToString());
          }

          /// <summary>
          /// Case-insensitive comparison of two strings. For sorting purposes, the first string is less if it precedes the second string alphabetically. 
          /// </summary>
          /// <param name="str1">CrestronString to be compared.</param>
          /// <param name="str2">String to be compared with str1.</param>
          /// <returns>Returns –1 if str1 is less than str2, 0 if str1 equals str2, and 1 if str1 is greater than str2.</returns>
          public static int CompareStringsNoCase(CrestronString str1, string str2)
          {
              return Functions.CompareStringsNoCase(str1.Value.ToString(), str2);
          }

          /// <summary>
          /// Case-insensitive comparison of two strings. For sorting purposes, the first string is less if it precedes the second string alphabetically. 
          /// </summary>
          /// <param name="str1">String to be compared.</param>
          /// <param name="str2">String to be compared with str1.</param>
          /// <returns>Returns –1 if str1 is less than str2, 0 if str1 equals str2, and 1 if str1 is greater than str2.</returns>
          public static int CompareStringsNoCase(string str1, string str2)
          {
              // Both strings are uppercased before the ordinal comparison. ToUpper follows the
              // current culture.
              return Functions.CompareStrings(str1.ToUpper(), str2.ToUpper());
          }

          /// <summary>
          /// Converts a string to ASCII encoding.
          /// </summary>
          /// <param name="str">String to be converted.</param>
          /// <returns>An ASCII version of the string.</returns>
          /// <remarks>In SIMPL+ strings are stored internally in UTF-16BE encoding. This function will convert a string to ASCII encoding for output. All characters with a higher value than 127 will be output as 0x1A by default. This can be changed by calling StringEncodingOutputFormat and setting ErrorByte to something else.</remarks>
          /// <code>Example
          /// CrestronString TempStr;
          /// 
          /// Analog_Input i;
          /// STRING_OUTPUT o;
          /// INTEGER chr;
          /// 
          /// PUSH i
          /// {
          /// 	MakeString ( TempStr, "%c", i) ;	// Make UTF-16BE string
          /// 	o = ToASCII ( TempStr) ;			// Strip off high byte and send
          /// }
          /// </code>
          public static CrestronString ToASCII(string str)
          {
              return new CrestronString(str, CrestronStringEncoding.eEncodingASCII, str.Length);
          }

          /// <summary>
          /// Converts a string to ASCII encoding.
          /// </summary>
          /// <param name="str">String to be converted.</param>
          /// <returns>An ASCII version of the string.</returns>
          /// <remarks>In SIMPL+ strings are stored internally in UTF-16BE encoding. This function will convert a string to ASCII encoding for output. All characters with a higher value than 127 will be output as 0x1A by default. This can be changed by calling StringEncodingOutputFormat and setting ErrorByte to something else.</remarks>
          /// <code>Example
          /// CrestronString TempStr;
          /// 
          /// Analog_Input i;
          /// STRING_OUTPUT o;
          /// INTEGER chr;
          /// 
          /// PUSH i
          /// {
          /// 	MakeString ( TempStr, "%c", i) ;	// Make UTF-16BE string
          /// 	o = ToASCII ( TempStr) ;			// Strip off high byte and send
          /// }
          /// </code>
          public static CrestronString ToASCII(CrestronString str)
          {
              return str.ToASCII();
          }

          /// <summary>
          /// Converts a string to UTF-16 encoding.
          /// </summary>
          /// <param name="str">String to be converted.</param>
          /// <returns>A UTF-16 version of the string.</returns>
          ///<remarks>The opposite of ToASCII. This function will convert a string to UTF-16 encoding for output. This is the default string encoding in SIMPL+.</remarks>
          /// <code>Example
          /// CrestronString NewStr;
          /// CrestronString AsciiStr;
          /// AsciiStr = "This is an ascii string to convert" ;
          /// NewStr = ToUTF16(AsciiStr) ;		// All characters are now UTF-16
          ///  											// and length is doubled
          ///  MakeString( NewStr, "bEncodingIs%d", GetEncoding(NewStr)) ;
          ///  
          ///  PRINT("%s", NewStr) ;
          /// </code>
          public static CrestronString ToUTF16(string str)
          {
              return new CrestronString(str, CrestronStringEncoding.eEncodingUTF16, str.Length);
          }

          /// <summary>
          /// Converts a string to UTF-16 encoding.
          /// </summary>
          /// <param name="str">String to be converted.</param>
          /// <returns>A UTF-16 version of the string.</returns>
          ///<remarks>The opposite of ToASCII. This function will convert a string to UTF-16 encoding for output. This is the default string encoding in SIMPL+.</remarks>
          /// <code>Example
          /// CrestronString NewStr;
          /// CrestronString AsciiStr;
          /// AsciiStr = "This is an ascii string to convert" ;
          /// NewStr = ToUTF16(AsciiStr) ;		// All characters are now UTF-16
          ///  											// and length is doubled
          ///  MakeString( NewStr, "bEncodingIs%d", GetEncoding(NewStr)) ;
          ///  
          ///  PRINT("%s", NewStr) ;
          /// </code>
          public static CrestronString ToUTF16(CrestronString str)
          {
              return str.ToUTF16();
          }

          /// <summary>
          /// Gets the string encoding for a string.
          /// </summary>
          /// <param name="str">Sting to examine.</param>
          /// <returns>An int value. see StringEncoding options.</returns>
          /// 
          public static CrestronStringEncoding GetEncoding(CrestronString str)
          {
              return str.StringEncoding;
          }

          /// <summary>
          /// Used to set the encoding of a string variable.
          /// </summary>
          /// <param name="str">The string whose encoding will be changed.</param>
          /// <param name="enc">The new encoding. see StringEncoding options. This value should be one of the defined variables in the Crestron.Logos.SplusObjects.CrestronStringEncoding enum.</param>
          /// <code>Example
          /// STRING tmpStr[100];
          /// 
          /// STRING_INPUT asciiIp;
          /// STRING_OUTPUT utfOut;
          /// 
          /// PUSH asciiIp
          /// {
          /// 	SetEncoding(tmpStr, eEncodingANSI) ;	
          /// 	
          /// 	tmpStr = asciiIp;					 // Set Value, wont do any conversion
          /// 	
          /// 	utfOut = UTF16(tmpStr) ;			 // Do explicit UTF-16 conversion
          /// }
          /// </code>
          public static void SetEncoding(CrestronString str, CrestronStringEncoding enc)
          {
              str.StringEncoding = enc;
          }

        /// <summary>
        /// This function takes a signal and returns the array index that was the last one modified. This function can only be used with array inputs. DEPRECATED. Use either of GetLastModifiedArrayIndex methods instead.
        /// </summary>
        /// <param name="signal">Name of the signal variable.</param>
        /// <returns>The index that was last modified. Returns 0 if not called within an array input event.</returns>
        /// <code>Example
        /// DIGITAL_INPUT Input[20] ;
        /// INTEGER LastChanged ;
        /// 
        /// PUSH Input
        /// {
        /// 	LastChanged = getLastModifiedArrayIndex( Input);
        /// }
        /// </code>
        public static ushort GetLastModifiedArrayIndex(SignalEventArgs signal)
        {
            return signal.LastModified;
        }

        /// <summary>
        /// This function takes a signal and returns the array index that was the last one modified. This function can only be used with array inputs
        /// </summary>
        /// <param name="wrapper">An object raather than the specific SignalEventArgs SIMPL+ object</param>
        /// <returns>The index that was last modified. Returns 0 if not called within an array input event.</returns>
        public static ushort GetLastModifiedArrayIndex(SplusObject wrapper)
        {
            return (ushort)(wrapper.LastModifiedArrayIndex);
        }

        /// <summary>
        /// This function takes a 2-dimensional array and returns the number of columns in the array minus 1. This is because in SIMPL+ dimensions are numbered 1 through N for arrays with sizes 1 through N+1. 
        /// </summary>
        /// <typeparam name="T">The type of the array</typeparam>
        /// <param name="IntArray">Name of the array to count the columns.</param>
        /// <returns>Number of columns in the array minus 1.</returns>
        /// <code>Example
        /// INTEGER IntArray[2][3] ;
        /// INTEGER ArraySize ;
        /// 
        /// FUNCTION Main()
        /// {
        /// 	ArraySize = GetNumArrayCols( IntArray) ;	// Array Size equals 2 because
        /// 												// there are 2 columns in the
        /// 												// second dimension.
        /// 
        /// }
        /// </code>
        public static uint GetNumArrayCols<T>(T[,] IntArray)
        {
            System.Array _a = IntArray;
            // Dimension 1 is the column count. The extra slot that 1-based indexing adds is
            // subtracted, so [2][3] stored as 3 x 4 reports 3.
            return (uint)(_a.GetLength(1) - 1);
        }

        /// <summary>
        /// This function takes a 2-dimensional array and returns the number of rows in the array minus 1. This is because in SIMPL+ dimensions are numbered 1 through N for arrays with sizes 1 through N+1.
        /// </summary>
        /// <typeparam name="T">The type of the array</typeparam>
        /// <param name="Array">Name of the array to count the rows.</param>
        /// <returns>Number of rows in the array minus 1.</returns>
        /// <code>Example
        /// INTEGER IntArray[2][3] ;
        /// INTEGER ArraySize ;
        /// 
        /// FUNCTION Main()
        /// {
        /// 	ArraySize = GetNumArrayRows( IntArray) ;	// Array Size equals 2, because
        /// 												// there are 2 rows in the
        /// 												// second dimension
        /// }
        /// </code>
        public static uint GetNumArrayRows<T>(T[,] Array)
        {
            System.Array _a = Array;
            return (uint)(_a.GetLength(0) - 1);
        }

        /// <summary>
        /// This function takes a 1-dimensional array and returns the number of columns in the array minus 1. This is because in SIMPL+ dimensions are numbered 1 through N for arrays with sizes 1 through N+1.
        /// </summary>
        /// <typeparam name="T">The type of the array</typeparam>
        /// <param name="IntArray">Name of the array to count the columns.</param>
        /// <returns>Number of columns in the array minus 1.</returns>
        /// <code>Example
        /// INTEGER IntArray[2][3] ;
        /// INTEGER ArraySize ;
        /// 
        /// FUNCTION Main()
        /// {
        /// 	ArraySize = GetNumArrayCols( IntArray) ;	// Array Size equals 2, because
        /// 												// there are 2 columns in the
        /// 												// second dimension.
        /// }
        /// </code>
        public static uint GetNumArrayCols<T>(T[] IntArray)
        {
            System.Array _a = IntArray;
            return (uint)(_a.GetLength(0) - 1);
        }

        /// <summary>
        /// This function takes a 1-dimensional array of strings and returns the capacity of each string in the array. 
        /// </summary>
        /// <param name="IntArray">Name of the array to get capacity.</param>
        /// <returns>String array capacity.</returns>
        /// <code>Example
        /// STRING Target_Label[Number_Of_Elements, Max_String_Length] ;
        /// INTEGER i ;
        /// STRING temp[MAX_STRING_LENGTH] ;
        /// 
        /// FUNCTION Main()
        /// {
        /// 	temp = " Text?a?b?c ";
        /// 	for ( i = 1 to getNumArrayRows( Target_Label) )
        /// 		Target_Label[i] = Fill( GetNumArrayCols( Target_Label) -1, "True") ;
        /// 												// Sets every element in the
        /// 												// target_label array to string
        /// 												// "True" with capacity - 1
        /// 		for ( i = 1 to 3 )
        /// 			Target_Label[i+1] = lower( Get( 2 )) ;
        /// 												// Sets 3 elements in the
        /// 												// target_label array to the
        /// 												// lowercase strings that
        /// 												// begin with '?' in temp.
        /// }
        /// </code>
        public static uint GetNumArrayCols(CrestronString[] IntArray)
        {
            // The capacity is taken from element 0 alone. An empty array throws
            // IndexOutOfRangeException.
            CrestronString _a = (CrestronString)IntArray[0];
            return (uint)(_a.GetCapacity());
        }

        /// <summary>
        /// This function takes a 1-dimensional array of strings and returns the number of rows in the array minus 1. This is because in SIMPL+ dimensions are numbered 1 through N for arrays with sizes 1 through N+1.
        /// </summary>
        /// <param name="IntArray">The name of the array from which to count the rows.</param>
        /// <returns>Number of rows in the array minus 1. </returns>
        /// <code>Example
        /// STRING Target_Label[Number_Of_Elements, Max_String_Length] ;
        /// INTEGER i ;
        /// STRING temp[MAX_STRING_LENGTH] ;
        /// 
        /// FUNCTION Main()
        /// {
        /// 	temp = " Text?a?b?c ";
        /// 	for ( i = 1 to getNumArrayRows( Target_Label) )
        /// 		Target_Label[i] = Fill( GetNumArrayCols( Target_Label) -1, "True") ;
        /// 												// Sets every element in the
        /// 												// target_label array to string
        /// 												// "True" with capacity - 1
        /// 		for ( i = 1 to 3 )
        /// 			Target_Label[i+1] = lower( Get( 2 )) ;
        /// 												// Sets 3 elements in the
        /// 												// target_label array to the
        /// 												// lowercase strings that
        /// 												// begin with '?' in temp.
        /// }
        /// </code>
        public static uint GetNumArrayRows(CrestronString[] IntArray)
        {
            // The slot at index 0 is not counted, so a stored length of 11 reports 10.
            return (uint)(IntArray.Length - 1);
        }

        /// <summary>
        /// This function takes a string and returns the maximum length of string constant that can be assigned to that string variable (this is sometimes called the string's capacity). The capacity of a string is one less than the dimensioned length. For example, String[10] has a capacity of 9.
        /// </summary>
        /// <param name="str">Name of the string to get the capacity.</param>
        /// <returns>Length of the string minus 1.</returns>
        /// <code>Example
        /// STRING TestStr_1[20] ;
        /// INTEGER Size ;
        /// 
        /// FUNCTION Main()
        /// {
        /// 	Size = GetNumArrayCols( TestStr_1) ;		// Size equals 19
        /// }
        /// </code>
        public static uint GetNumArrayCols(CrestronString str)
        {
            return (uint)(str.GetCapacity());
        }

        /// <summary>
        /// This function takes an InOutArray and returns the number of column elements.
        /// </summary>
        /// <typeparam name="T">The type of the array</typeparam>
        /// <param name="IntArray">Name of the array.</param>
        /// <returns>Array size.</returns>
        /// <code>Example
        /// DIGITAL_INPUT IntArray[2][3] ;
        /// INTEGER ArraySize ;
        /// 
        /// FUNCTION Main()
        /// {
        /// 	ArraySize = GetNumArrayCols( IntArray) ;	// Array Size equals 2, because
        /// 												// IntArray has 2 arrays, each of
        /// 												// which has 3 elements.  There-
        /// 												// fore IntArray has 2 columns.
        /// }
        /// </code>
        public static uint GetNumArrayCols<T>(InOutArray<T> IntArray)
        {
            return IntArray.Length;
        }

        /// <summary>
        /// This function takes an InOutArray and returns the number of row elements.
        /// </summary>
        /// <typeparam name="T">The type of the array</typeparam>
        /// <param name="IntArray">Name of the array.</param>
        /// <returns>Array size.</returns>
        /// <code>Example
        /// DIGITAL_INPUT IntArray[2][3] ;
        /// INTEGER ArraySize ;
        /// 
        /// FUNCTION Main()
        /// {
        /// 	ArraySize = GetNumArrayRows( IntArray) ;	// Array Size equals 3, because
        /// 												// IntArray has 2 arrays, each of
        /// 												// which has 3 elements.  There-
        /// 												// fore IntArray has 3 rows.
        /// }
        /// </code>
        public static uint GetNumArrayRows<T>(InOutArray<T> IntArray)
        {
            return IntArray.Length;
        }

        /// <summary>
        /// This function takes a standard 1-dimensional array and returns 0.
        /// </summary>
        /// <typeparam name="T">The type of the array</typeparam>
        /// <param name="Array">Name of the array.</param>
        /// <returns>Array size.</returns>
        /// <code>Example
        /// INTEGER StdArray[4] ;
        /// INTEGER ArraySize ;
        /// 
        /// FUNCTION Main()
        /// {
        /// 	ArraySize = GetNumArrayRows( StdArray) ;	// Array Size equals 0.
        /// }
        /// </code>
        public static uint GetNumArrayRows<T>(T[] Array)
        {
            return 0;
        }


        /// <summary>
        /// Dynamically resizes an array at run time.
        /// </summary>
        /// <typeparam name="T">The type of the array</typeparam>
        /// <param name="source">Name of the array to change.</param>
        /// <param name="newLen">New length of the array.</param>
        public static int ResizeArray<T>(ref T[] source, int newLen, SplusStructureBase structure)
        {
            int retVal = 0;

            // The rejection check runs on the caller's value, before the +1 adjustment. Zero or a
            // negative value returns -32767 and leaves the array untouched.
            if (source == null || newLen <= 0)
            {
                return -32767;
            }
            lock (ResizeSingleDimArraySyncObject)
            {
                // SIMPL+ indices run from 1 to N, so a request for N elements stores N+1 and
                // leaves slot 0 as the extra element. For example, newLen 5 gives an array of
                // length 6.
                newLen++;
                if (source.Length == newLen)
                {
                    // An unchanged size returns 0 before any reallocation, and the structure's
                    // attribute list is not repopulated.
                    return retVal;
                }
                if (newLen < source.GetLength(0))
                {
                    // Shrinking is reported by setting -32760 in the result, but the resize still
                    // goes ahead and drops the trailing elements.
                    retVal |= -32760;
                }
                int i_oldLen = source.GetLength(0);
                // Array.Resize replaces the reference held by the caller. Any other reference to
                // the old array keeps seeing the old length.
                Array.Resize <T>(ref source, newLen);
                if (newLen > i_oldLen)
                {
                    // Element 0 serves as the template for the new elements, so it must be
                    // non-null here. GetType on a null element throws.
                    Type _type = source[0].GetType();

                    // Only types derived directly from SplusStructureBase are constructed here.
                    // For other element types the new slots keep their default value, which is
                    // null for reference types.
                    if (_type.BaseType.Name == "SplusStructureBase")
                    {
                        Type[] paramTypes = { typeof(SplusObject), typeof(bool) };
                        SplusStructureBase _st_tmp = (SplusStructureBase)Convert.ChangeType(source[0], _type, new CultureInfo("en-US", true));

                        // Every new element gets the owner of element 0, and false for the second
                        // constructor argument.
                        object[] args = { _st_tmp.Owner, false };
                        ConstructorInfo ci = _type.GetConstructor(paramTypes);
                        // Without a (SplusObject, bool) constructor the new slots are left at
                        // their default value.
                        if (ci != null)
                        {
                            for (int j_i = i_oldLen; j_i < newLen; j_i++)
                            {
                                _st_tmp = (SplusStructureBase)(ci.Invoke(args));
                                T itemToCast = (T)(Convert.ChangeType(_st_tmp, _type, new CultureInfo("en-US", true)));
                                source[j_i] = itemToCast;
                                _st_tmp.PopulateCustomAttributeList(false);
                            }
                        }
                    }


                }
                // The containing structure is refreshed after the array reference has changed, so
                // it picks up the new array.
                if (structure != null)
                {
                    structure.PopulateCustomAttributeList(false);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Dynamically resizes an array at run time.
        /// </summary>
        /// <typeparam name="T">The type of the array</typeparam>
        /// <param name="source">Name of the array to change.</param>
        /// <param name="dim1len">New length of the first dimension of the array.</param>
        /// <param name="dim2len">New length of the second dimension of the array.</param>
        public static int ResizeArray<T>(ref T[,] source, int dim1len, int dim2len, SplusStructureBase structure)
        {
            int retVal = 0;

            if (source == null || dim1len <= 0 || dim2len <= 0)
            {
                return -32767;
            }
            lock (ResizeDoubleDimArraySyncObject)
            {
                // Both dimensions get the same +1 for 1-based indexing. For example, [2][3] is
                // stored as 3 x 4.
                dim1len++;
                dim2len++;
                if (source.GetLength(0) == dim1len && source.GetLength(1) == dim2len)
                {
                    return retVal;
                }
                // Shrinking either dimension sets -32760, but the copy still goes ahead and drops
                // the rows or columns that fall outside.
                if (dim1len < source.GetLength(0) || dim2len < source.GetLength(1))
                {
                    retVal |= -32760;
                }
                // Only the overlap of the old and new shapes is copied. Cells added by growth keep
                // default(T).
                int oldSizeDim1 = Math.Min(source.GetLength(0), dim1len);
                int oldSizeDim2 = Math.Min(source.GetLength(1), dim2len);
                T[,] target = new T[dim1len, dim2len];
                for (int i = 0; i < oldSizeDim1; i++)
                {
                    // Array.Copy addresses a 2-D array as one row-major run, so each row starts at
                    // i * row length. For example, row 2 of a 4-column source starts at offset 8,
                    // and in a 6-column target it starts at offset 12.
                    System.Array.Copy(source, i * source.GetLength(1), target, i * target.GetLength(1), oldSizeDim2);
                }
                // The caller's ref receives a freshly allocated array. Elements are copied as
                // values or references, not cloned.
                source = target;
                if(structure != null)
                {
                  structure.PopulateCustomAttributeList(false);
                }
            }
            return retVal;
        }

        public  static int ResizeArray( ref CrestronString[] StringArray, int NewSize, int NumChars, SplusStructureBase structure)
        {
            // The old size is read before the array is resized. It is what decides which slots get
            // fresh strings.
            int OldSize = StringArray.GetLength(0);
            // This is the same lock object that the generic ResizeArray takes. Monitor locks are
            // re-entrant, so the nested call does not block.
            lock (ResizeSingleDimArraySyncObject)
            {
                int ReturnVal = ResizeArray<CrestronString>(ref StringArray, NewSize, structure);
                if (NewSize >= OldSize)
                {
                    // The stored length is NewSize+1, so the bound is <=. This fills indices
                    // OldSize through NewSize, which replaces the slots the generic resize left
                    // null.
                    for (int j = OldSize; j <= NewSize; j++)
                    {
                        // Each new string takes NumChars as its capacity and takes its owner from
                        // element 0.
                        StringArray[j] = new CrestronString(NumChars, ((CrestronString)(StringArray[0])).Owner);
                    }
                }
                return ReturnVal;
            }
        }

        /// <summary>
        /// Dynamically resizes a string variable at run time.
        /// </summary>
        /// <param name="StringVar">Name of the string to change.</param>
        /// <param name="NewSize">New size of the string.</param>
        public static int ResizeString(ref CrestronString StringVar, int NewSize, SplusStructureBase structure)
        {
            int retVal = 0;

            // A null string or a negative size returns -32767 before the lock is taken.
            if (StringVar == null || NewSize < 0)
            {
                return -32767;
            }
            lock (ResizeStringSyncObject)
            {
                // Sizes above 0xFFFF return -32766 and leave the capacity unchanged.
                if (NewSize > 0xffff)
                {
                    return -32766;
                }
                // A smaller capacity sets -32760, but the new capacity is applied anyway.
                if (NewSize < StringVar.MaxCapacity)
                {
                    retVal |= -32760;
                }
                StringVar.MaxCapacity = NewSize;
                if (structure != null)
                {
                    structure.PopulateCustomAttributeList(false);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Assigns the same value to all elements in an array. 
        /// </summary>
        /// <typeparam name="T">The type of the array</typeparam>
        /// <param name="ArrayName">Name of the array.</param>
        /// <param name="Value">Value to send.</param>
        /// <code>Example
        /// STRING Target_Label[Number_Of_Elements, Max_String_Length] ;
        /// INTEGER ArrayCnt ;
        /// STRING temp[MAX_STRING_LENGTH] ;
        /// 
        /// FUNCTION Main()
        /// {
        /// 	temp = " Touch to?a?b?c ";
        /// 	SetArray(  Target_Label, "?") ;	// set each Target_Label array element
        /// 									// equal to "?" string.
        /// }
        /// </code>
        public static void SetArray<T>(ref T[] ArrayName, T Value)
        {
            for (int i = 0; i < ArrayName.GetLength(0); i++)
            {
                ArrayName[i] = Value;
            }
        }

        /// <summary>
        /// Assigns the same value to all elements in an array.
        /// </summary>
        /// <typeparam name="T">The type of the array</typeparam>
        /// <param name="ArrayName">Name of the array.</param>
        /// <param name="Value">Value to send.</param>
        /// <code>Example
        /// STRING Target_Label[Number_Of_Elements, Max_String_Length] ;
        /// INTEGER ArrayCnt ;
        /// STRING temp[MAX_STRING_LENGTH] ;
        /// 
        /// FUNCTION Main()
        /// {
        /// 	temp = " Touch to?a?b?c ";
        /// 	SetArray(  Target_Label, "?") ;	// set each Target_Label array element
        /// 									// equal to "?" string.
        /// }
        /// </code>
        public static void SetArray<T>(ref T[,] ArrayName, T Value)
        {
            for (int i = 0; i < ArrayName.GetLength(0); i++)
            {
                for (int j = 0; j < ArrayName.GetLength(1); j++)
                {
                    ArrayName[i, j] = Value;
                }
            }
        }

        /// <summary>
        /// Assigns the same value to all elements in an array.
        /// </summary>
        /// <param name="ArrayName">Name of the array.</param>
        /// <param name="Value">Value to send.</param>
        /// <code>Example
        /// STRING Target_Label[Number_Of_Elements, Max_String_Length] ;
        /// INTEGER ArrayCnt ;
        /// STRING temp[MAX_STRING_LENGTH] ;
        /// 
        /// FUNCTION Main()
        /// {
        /// 	temp = " Touch to?a?b?c ";
        /// 	SetArray(  Target_Label, "?") ;	// set each Target_Label array element
        /// 									// equal to "?" string.
        /// }
        /// </code>
        public static void SetArray(CrestronString[] ArrayName, string Value)
        {
            for (int i = 0; i < ArrayName.GetLength(0); i++)
            {
                // The existing builder is truncated and refilled in place, so every element holds
                // its own copy of Value.
                ArrayName[i].Value.Length = 0;
                ArrayName[i].Value.Append(Value);
            }
        }

        /// <summary>
        /// Assigns the same value to all elements in an array.
        /// </summary>
        /// <param name="Array">Name of the array.</param>
        /// <param name="Value">Value to send.</param>
        /// <code>Example
        /// STRING Target_Label[Number_Of_Elements, Max_String_Length] ;
        /// INTEGER ArrayCnt ;
        /// STRING temp[MAX_STRING_LENGTH] ;
        /// 
        /// FUNCTION Main()
        /// {
        /// 	temp = " Touch to?a?b?c ";
        /// 	SetArray(  Target_Label, "?") ;	// set each Target_Label array element
        /// 									// equal to "?" string.
        /// }
        /// </code>
        public static void SetArray(InOutArray<StringInput> Array, string Value)
        {
            // InOutArray is indexed from 1 to Length, so the loop covers every element.
            for (int i = 1; i <= Array.Length; i++)
            {
                ((CrestronString)Array[i]).UpdateValue(Value);
            }
        }

        /// <summary>
        /// Assigns the same value to all elements in an array.
        /// </summary>
        /// <param name="Array">Name of the array.</param>
        /// <param name="Value">Value to send.</param>
        /// <code>Example
        /// STRING Target_Label[Number_Of_Elements, Max_String_Length] ;
        /// INTEGER ArrayCnt ;
        /// STRING temp[MAX_STRING_LENGTH] ;
        /// 
        /// FUNCTION Main()
        /// {
        /// 	temp = " Touch to?a?b?c ";
        /// 	SetArray(  Target_Label, "?") ;	// set each Target_Label array element
        /// 									// equal to "?" string.
        /// }
        /// </code>
        public static void SetArray(InOutArray<BufferInput> Array, string Value)
        {
            for (int i = 1; i <= Array.Length; i++)
            {
                ((CrestronString)Array[i]).UpdateValue(Value);
            }
        }

        /// <summary>
        /// Assigns the same value to all elements in an array.
        /// </summary>
        /// <param name="Array">Name of the array</param>
        /// <param name="Value">Value to send.</param>
        /// <code>Example
        /// DIGITAL_INPUT My_Buttons[Number_Of_Buttons] ;
        /// DIGITAL_OUTPUT My_LEDS[Number_Of_LEDS] ;
        /// 
        /// FUNCTION Main()
        /// {
        /// 	if( My_Buttons[ button_index] == 0)	// If button press event
        /// 		setArray( My_LEDs, 0) ;			// set all LEDS to 0 (low)
        /// 	else
        /// 	{
        /// 		my_LEDs[ Button_Index] = 1 ;	// turn on the LED that
        /// 										// corresponds to the button
        /// 										// pressed.
        /// 	}
        /// }
        /// </code>
        public static void SetArray(InOutArray<DigitalOutput> Array, int Value)
        {
            for (int i = 1; i <= Array.Length; i++)
            {
                Array[i].Value = Value;
            }
        }

        /// <summary>
        /// Assigns the same value to all elements in an array.
        /// </summary>
        /// <param name="Array">Name of the array.</param>
        /// <param name="Value">Value to send.</param>
        /// <code>Example
        /// DIGITAL_INPUT My_Buttons[Number_Of_Buttons] ;
        /// DIGITAL_OUTPUT My_LEDS[Number_Of_LEDS] ;
        /// 
        /// FUNCTION Main()
        /// {
        /// 	if( My_Buttons[ button_index] == 0)	// If button press event
        /// 		setArray( My_LEDs, 0) ;			// set all LEDS to 0 (low)
        /// 	else
        /// 	{
        /// 		my_LEDs[ Button_Index] = 1 ;	// turn on the LED that
        /// 										// corresponds to the button
        /// 										// pressed.
        /// 	}
        /// }
        /// </code>
        public static void SetArray(InOutArray<AnalogOutput> Array, ushort Value)
        {
            for (int i = 1; i <= Array.Length; i++)
            {
                Array[i].Value = Value;
            }
        }

        /// <summary>
        /// Assigns the same value to all elements in an array.
        /// </summary>
        /// <param name="Array">Name of the array.</param>
        /// <param name="Value">Value to send.</param>
        /// <code>Example
        /// STRING_OUTPUT Name_Labels[Number_Of_Names] ;
        /// STRING CusName[MAX_LINE_LENGTH] ;
        /// STRING DefName[MAX_LINE_LENGTH] ;
        /// 
        /// FUNCTION Main()
        /// {
        /// 	DefName = Fill( 4, "") ;
        /// 	SetArray( name_labels, DefName) ; 	// set the label array to all
        /// 										// empty stings (or whatever the
        /// 										// default name is
        /// 
        /// 	CusName = Fill( 10, "Custom") ;
        /// 	Name_Labels[ 5] = CusName ;			// Set the fifth element to the
        /// 										// user's name.
        /// }
        /// </code>
        public static void SetArray(InOutArray<StringOutput> Array, string Value)
        {
            for (int i = 1; i <= Array.Length; i++)
            {
                ((CrestronString)Array[i]).UpdateValue(Value);
            }
        }

        /// <summary>
        /// Extracts the upper 8 bits of a 16-bit unsigned integer.
        /// </summary>
        /// <param name="Source">16-bit integer value from which high is to be extracted.</param>
        /// <returns>Unsigned integer value of 8 bits.</returns>
        public static ushort High(ushort Source)
        {
            // For example, 0xABCD gives 0xAB.
            ushort Val = (ushort)((Source & 0xFF00) >> 8);
            return Val;
        }

        /// <summary>
        /// Extracts the upper 16 bits of a 32-bit unsigned long integer.
        /// </summary>
        /// <param name="Source">32-bit integer value from which high is to be extracted.</param>
        /// <returns>Unsigned word value of 16 bits.</returns>
        public static ushort HighWord(uint Source)
        {
            // For example, 0x12345678 gives 0x1234.
            Source >>= 16;
            ushort Val = (ushort)(Source & 0xFFFF);
            return Val;
        }

        /// <summary>
        /// Extracts the lower 8 bits of a 16-bit unsigned integer.
        /// </summary>
        /// <param name="Source">16-bit integer value from which low is to be extracted.</param>
        /// <returns>Unsigned integer value of 8 bits.</returns>
        public static ushort Low(ushort Source)
        {
            // For example, 0xABCD gives 0xCD.
            ushort Val = (ushort)(Source & 0x00FF);
            return Val;
        }

        /// <summary>
        /// Extracts the lower 16 bits of a 32-bit unsigned long integer.
        /// </summary>
        /// <param name="Source">32-bit integer value from which low is to be extracted.</param>
        /// <returns>Unsigned word value of 16 bits.</returns>
        public static ushort LowWord(uint Source)
        {
            ushort Val = (ushort)(Source & 0xFFFF);
            return Val;
        }

        /// <summary>
        /// Return the lower-case equivalent of the given character, returns unchanged character if its not an alphabet.
        /// </summary>
        /// <param name="Character">Character to convert.</param>
        /// <returns>Lower-case character.</returns>
        public static ushort LowerChar(uint Character)
        {
            // Only the low 16 bits of Character survive the cast to char.
            ushort Val = (ushort)Char.ToLower((Char)Character);
            return Val;
        }

        /// <summary>
        /// Return the upper-case equivalent of the given character, returns unchanged character if its not an alphabet.
        /// </summary>
        /// <param name="Character">Character to convert.</param>
        /// <returns>Upper-case character.</returns>
        public static ushort UpperChar(uint Character)
        {
            ushort Val = (ushort)Char.ToUpper((Char)Character);
            return Val;
        }

        /// <summary>
        /// Returns the absolute value of a number.
        /// </summary>
        /// <param name="Source">Source number.</param>
        /// <returns>Absolute value of the number, of the same type as input.</returns>
        public static ushort Abs(ushort Source)
        {
            // The value is reinterpreted as signed first, so 0xFFFF is treated as -1 and gives 1.
            return (ushort)(Math.Abs((short)Source));
        }

        /// <summary>
        /// Returns the absolute value of a number.
        /// </summary>
        /// <param name="Source">Source number.</param>
        /// <returns>Absolute value of the number, of the same type as input.</returns>
        public static short Abs(short Source)
        {
            return Math.Abs(Source);
        }

        /// <summary>
        /// Returns the absolute value of a number.
        /// </summary>
        /// <param name="Source">Source number.</param>
        /// <returns>Absolute value of the number, of the same type as input.</returns>
        public static uint Abs(uint Source)
        {
            // Widening to long keeps the value non-negative, so Abs returns the same number for
            // every uint.
            return (uint)(Math.Abs((long)Source));
        }

        /// <summary>
        /// Returns the absolute value of a number.
        /// </summary>
        /// <param name="Source">Source number.</param>
        /// <returns>Absolute value of the number, of the same type as input.</returns>
        public static int Abs(int Source)
        {
            return Math.Abs(Source);
        }

        /// <summary>
        /// Returns the maximum value of the two numbers.
        /// </summary>
        /// <param name="Val1">Integer value.</param>
        /// <param name="Val2">Integer value to compare with val1.</param>
        /// <returns>Larger of the two integers.</returns>
        public static uint Max(uint Val1, uint Val2)
        {
            return Math.Max(Val1, Val2);
        }


        public static uint Max(uint Val1, int Val2)
        {
            return (uint)Math.Max(Val1, Val2);
        }


        public static uint Max(int Val1, uint Val2)
        {
            return (uint)Math.Max(Val1, Val2);
        }

        /// <summary>
        /// Returns the maximum value of the two numbers.
        /// </summary>
        /// <param name="Val1">Integer value.</param>
        /// <param name="Val2">Integer value to compare with val1.</param>
        /// <returns>Larger of the two integers.</returns>
        public static int Max(int Val1, int Val2)
        {
            return Math.Max(Val1, Val2);
        }

        /// <summary>
        /// Returns the minimum value of the two numbers.
        /// </summary>
        /// <param name="Val1">Integer value.</param>
        /// <param name="Val2">Integer value to compare with val1. </param>
        /// <returns>Smaller of the two integers.</returns>
        public static uint Min(uint Val1, uint Val2)
        {
            return Math.Min(Val1, Val2);
        }

        /// <summary>
        /// Returns the minimum value of the two numbers.
        /// </summary>
        /// <param name="Val1">Integer value.</param>
        /// <param name="Val2">Integer value to compare with val1. </param>
        /// <returns>Smaller of the two integers.</returns>
        public static int Min(int Val1, int Val2)
        {
            return Math.Min(Val1, Val2);
        }

        public static uint Min(uint Val1, int Val2)
        {
            return (uint)Math.Min(Val1, Val2);
        }

        public static uint Min(int Val1, uint Val2)
        {
            return (uint)Math.Min(Val1, Val2);
        }

        /// <summary>
        /// Multiply the first value by the second value and then divide the result by the third value.
        /// </summary>
        /// <param name="Val1">Value to multiply.</param>
        /// <param name="Val2">Value to multiply with val1.</param>
        /// <param name="Val3">Value to divide by.</param>
        /// <returns>Result of mulitplication and division.</returns>
        public static uint MulDiv(uint Val1, uint Val2, uint Val3)
        {
            // Widening to long before multiplying keeps the intermediate product from overflowing.
            // For example, 100000 * 100000 = 10,000,000,000 fits in a long. A zero divisor throws
            // DivideByZeroException.
            long Result = (long)Val1 * Val2;
            Result = Result / Val3;
            // Only the low 32 bits of the quotient are returned.
            return (uint)Result;
        }


        public static uint MulDiv(uint Val1, uint Val2, int Val3)
        {
            long Result = (long)Val1 * Val2;
            Result = Result / Val3;
            return (uint)Result;
        }


        public static uint MulDiv(uint Val1, int Val2, uint Val3)
        {
            long Result = Val1 * Val2;
            Result = Result / Val3;
            return (uint)Result;
        }

        public static uint MulDiv(uint Val1, int Val2, int Val3)
        {
            long Result = Val1 * Val2;
            Result = Result / Val3;
            return (uint)Result;
        }


        public static uint MulDiv(int Val1, uint Val2, uint Val3)
        {
            long Result = Val1 * Val2;
            Result = Result / Val3;
            return (uint)Result;
        }

        public static uint MulDiv(int Val1, uint Val2, int Val3)
        {
            long Result = Val1 * Val2;
            Result = Result / Val3;
            return (uint)Result;
        }


        public static uint MulDiv(int Val1, int Val2, uint Val3)
        {
            long Result = (long)Val1 * Val2;
            Result = Result / Val3;
            return (uint)Result;
        }

        /// <summary>
        /// Multiply the first value by the second value and then divide the result by the third value.
        /// </summary>
        /// <param name="Val1">Value to be multiplied.</param>
        /// <param name="Val2">Value to be multiplied with val1.</param>
        /// <param name="Val3">Value to be divided by.</param>
        /// <returns>Result of multiplication and division.</returns>
        public static int MulDiv(int Val1, int Val2, int Val3)
        {
            // A quotient outside the int range is truncated to its low 32 bits.
            long Result = (long)Val1 * Val2;
            Result = Result / Val3;
            return (int)Result;
        }

        /// <summary>
        /// Returns the maximum value of the two numbers.
        /// </summary>
        /// <param name="Val1">Integer value.</param>
        /// <param name="Val2">Integer value to compare with Val1.</param>
        /// <returns>Integer value, larger of the two, evaluated as SIGNED numbers.</returns>
        public static uint SMax(uint Val1, uint Val2)
        {
            // Both values are reinterpreted as signed before comparing. For example,
            // SMax(0xFFFFFFFF, 1) compares -1 with 1 and returns 1.
            return (uint)Math.Max((int)Val1, (int)Val2);
        }

        public static uint SMax(uint Val1, int Val2)
        {
            return (uint)Math.Max((int)Val1, Val2);
        }

        public static uint SMax(int Val1, uint Val2)
        {
            return (uint)Math.Max(Val1, (int)Val2);
        }

        public static uint SMax(int Val1, int Val2)
        {
            return (uint)Math.Max(Val1, Val2);
        }

        /// <summary>
        /// Returns the minimum value of the two numbers.
        /// </summary>
        /// <param name="Val1">Integer value.</param>
        /// <param name="Val2">Integer value to compare with Val1.</param>
        /// <returns>Integer value,smaller of the two, evaluated as SIGNED numbers.</returns>
        public static uint SMin(uint Val1, uint Val2)
        {
            // Under the signed view, SMin(0xFFFFFFFF, 1) returns 0xFFFFFFFF, because that value
            // counts as -1.
            return (uint)Math.Min((int)Val1, (int)Val2);
        }

        /// <summary>
        /// Returns the minimum value of the two numbers.
        /// </summary>
        /// <param name="Val1">Integer value.</param>
        /// <param name="Val2">Integer value to compare with Val1.</param>
        /// <returns>Integer value, smaller of the two, evaluated as SIGNED numbers.</returns>
        public static uint SMin(uint Val1, int Val2)
        {
            return (uint)Math.Min((int)Val1, Val2);
        }

        public static uint SMin(int Val1, uint Val2)
        {
            return (uint)Math.Min(Val1, (int)Val2);
        }

        public static uint SMin(int Val1, int Val2)
        {
            return (uint)Math.Min(Val1, Val2);
        }

        /// <summary>
        /// Returns a pseudo-random integer in the specified range. 
        /// </summary>
        /// <param name="LowerBound">Lower bound of the random number.</param>
        /// <param name="UpperBound">Upper bound of the random number. </param>
        /// <returns>Random number generated.</returns>
        public static ushort Random(ushort LowerBound, ushort UpperBound)
        {
            lock (RandomSyncObject)
            {
                // The generator is created on first use with a time-based seed, unless Seed has
                // already set one.
                if (rnd == null)
                {
                    rnd = new Random();
                }
                // Both bounds can be returned, and they may be given in either order.
                return (ushort )rnd.Next ( Math.Min(LowerBound, UpperBound), Math.Max(LowerBound, UpperBound) + 1);
            }
        }

        /// <summary>
        /// Returns a pseudo-random ushort. 
        /// </summary>
        /// <returns>pseudo-random ushort between 0 and 65535.</returns>
        public static ushort Rnd()
        {
            lock (RandomSyncObject)
            {
                if (rnd == null)
                {
                    rnd = new Random();
                }
                return (ushort) rnd.Next(0, 0x10000);
            }
        }

        /// <summary>
        /// Seed random number generator. 
        /// </summary>
        /// <param name="seed">Sets a seed for the pseudo-random number generator. The same seed always produces the same number sequence. Useful for debugging.</param>
        public static void Seed(ushort seed)
        {
            localSeed = seed;
            // Reseeding replaces the shared generator, so every later Random/Rnd call in the
            // process follows the new sequence.
            rnd = new Random(localSeed);
        }

        /// <summary>
        /// Rotate the bits in a in a number left, with wrap around.
        /// </summary>
        /// <param name="Number">The number to have its bits rotated.</param>
        /// <param name="ShiftAmount">The number of bits to rotate.</param>
        /// <returns>A number with the bits rotated left.</returns>
        public static ushort RotateLeft(ushort Number, ushort ShiftAmount)
        {
            // The shift is reduced modulo 16, so shifting by 17 acts as shifting by 1. For
            // example, 0x8001 rotated by 1 gives 0x0003.
            byte TempAmount = (byte)(ShiftAmount % 16);
            ushort Left = Number;
            ushort Right = Number;
            Left <<= TempAmount;
            // With a zero shift the operand is promoted to int and shifted right 16, which gives
            // 0, so the result is the number unchanged.
            Right >>= (16 - TempAmount);
            return (ushort)(Left | Right);
        }

        /// <summary>
        /// Rotates the bits in a number left, with wrap around.
        /// </summary>
        /// <param name="Number">Number whose bits are to be rotated.</param>
        /// <param name="ShiftAmount">Number of bits to rotate.</param>
        /// <returns>a number with the bits rotated left.</returns>
        public static uint RotateLeftLong(uint Number, uint ShiftAmount)
        {
            return (uint)(Functions.RotateLeft(Number, (ushort)ShiftAmount));
        }

        /// <summary>
        /// Rotate the bits in a number left, with wrap around.
        /// </summary>
        /// <param name="Number">Number whose bits are to be rotated.</param>
        /// <param name="ShiftAmount">Number of bits to rotate.</param>
        /// <returns>a number with the bits rotated left.</returns>
        public static uint RotateLeft(uint Number, uint ShiftAmount)
        {
            // The shift is reduced modulo 32. With a zero shift, C# masks the 32-bit shift count
            // to 0, so both halves equal Number and the OR returns it unchanged.
            ushort TempAmount = (ushort)(ShiftAmount % 32);
            uint Left = Number;
            uint Right = Number;
            Left <<= TempAmount;
            Right >>= (32 - TempAmount);
            return Left | Right;
        }

        /// <summary>
        /// Rotate the bits in a in a number right, with wrap around.
        /// </summary>
        /// <param name="Number">The number to have its bits rotated.</param>
        /// <param name="ShiftAmount">The number of bits to rotate.</param>
        /// <returns>A number with the bits rotated right.</returns>
        public static ushort RotateRight(ushort Number, ushort ShiftAmount)
        {
            byte TempAmount = (byte)(ShiftAmount % 16);
            ushort Left = Number;
            ushort Right = Number;
            // This mirrors RotateLeft. For example, 0x0003 rotated right by 1 gives 0x8001.
            Left <<= (16 - TempAmount);
            Right >>= TempAmount;
            return (ushort)(Left | Right);
        }

        /// <summary>
        /// Rotates the bits in a number right, with wrap around.
        /// </summary>
        /// <param name="Number">Number whose bits are to be rotated.</param>
        /// <param name="ShiftAmount">Number of bits to rotate.</param>
        /// <returns>a number with the bits rotated right.</returns>
        public static uint RotateRightLong(uint Number, uint ShiftAmount)
        {
            return (uint)(Functions.RotateRight(Number, (ushort)ShiftAmount));
        }

        /// <summary>
        /// Rotate the bits in a in a number right, with wrap around.
        /// </summary>
        /// <param name="Number">The number to have its bits rotated.</param>
        /// <param name="ShiftAmount">The number of bits to rotate.</param>
        /// <returns>A number with the bits rotated right.</returns>
        public static uint RotateRight(uint Number, uint ShiftAmount)
        {
            ushort TempAmount = (ushort)(ShiftAmount % 32);
            uint Left = Number;
            uint Right = Number;
            // For example, 0x00000003 rotated right by 1 gives 0x80000001.
            Right >>= TempAmount;
            Left <<= (32 - TempAmount);
            return Left | Right;
        }

        /// <summary>
        /// Signed multiplication and division. 
        /// </summary>
        /// <param name="Val1">Value to multiply</param>
        /// <param name="Val2">Value to multiply with val1</param>
        /// <param name="Val3">Value to divide multiplied value by</param>
        /// <returns>Result of multiplication and division.</returns>
        public static uint SMulDiv(uint Val1, uint Val2, uint Val3)
        {
            long Result = (long)Val1 * Val2;
            Result = Result / Val3;
            return (uint)Result;
        }

        public static uint SMulDiv(uint Val1, uint Val2, int Val3)
        {
            long Result = (long)Val1 * Val2;
            Result = Result / Val3;
            return (uint)Result;
        }

        public static uint SMulDiv(uint Val1, int Val2, uint Val3)
        {
            long Result = Val1 * Val2;
            Result = Result / Val3;
            return (uint)Result;
        }

        public static uint SMulDiv(uint Val1, int Val2, int Val3)
        {
            long Result = Val1 * Val2;
            Result = Result / Val3;
            return (uint)Result;
        }

        public static uint SMulDiv(int Val1, uint Val2, uint Val3)
        {
            long Result = Val1 * Val2;
            Result = Result / Val3;
            return (uint)Result;
        }

        public static uint SMulDiv(int Val1, uint Val2, int Val3)
        {
            long Result = Val1 * Val2;
            Result = Result / Val3;
            return (uint)Result;
        }

        public static uint SMulDiv(int Val1, int Val2, uint Val3)
        {
            long Result = (long)Val1 * Val2;
            Result = Result / Val3;
            return (uint)Result;
        }

        /// <summary>
        /// Signed multiplication and division.
        /// </summary>
        /// <param name="Val1">Value to multiply</param>
        /// <param name="Val2">Value to multiply with val1</param>
        /// <param name="Val3">Value to divide multiplied value by</param>
        /// <returns>Result of multiplication and division.</returns>
        public static int SMulDiv(int Val1, int Val2, int Val3)
        {
            long Result = (long)Val1 * Val2;
            Result = Result / Val3;
            return (int)Result;
        }

        /// <summary>
        /// Convert numeric characters in an ASCII string to an ushort.
        /// </summary>
        /// <param name="Source">String to convert.</param>
        /// <returns>Unsigned integer value of 16 bits.</returns>
        public static ushort Atoi(CrestronString Source)
        {
            ushort val = 0;

            try
            {
                // Only the first run of digits is parsed, and any sign or text before it is
                // ignored. For example, "vol-12x34" gives 12.
                MatchCollection matchC = Regex.Matches(Source.ToString(), @"(\d+)", RegexOptions.ExplicitCapture);

                if (matchC.Count == 0)
                {
                    return 0;
                }
                // A run above 65535 raises OverflowException, which returns 0 rather than a
                // clamped value.
                val = UInt16.Parse(matchC[0].Value);
            }
            catch (FormatException)
            {
                val = 0;
            }
            catch (OverflowException)
            {
                val = 0;
            }
            return val;
        }

        /// <summary>
        /// Convert numeric characters in an ASCII string to an unit.
        /// </summary>
        /// <param name="Source">String to convert.</param>
        /// <returns>Unsigned integer value of 32 bits.</returns>
        public static uint Atol(CrestronString Source)
        {
            uint val = 0;

            try
            {
            MatchCollection matchC = Regex.Matches(Source.ToString(), @"(\d+)", RegexOptions.ExplicitCapture);

            if (matchC.Count == 0)
            {
                return 0;
            }

            // Digits above 4294967295 overflow and give 0.
            val = UInt32.Parse(matchC[0].Value);

            }
            catch (FormatException )
            {
                val = 0;
            }
            catch (OverflowException )
            {
                val = 0;
            }
            return val;
        }

        /// <summary>
        /// Convert numeric characters in an ASCII string to a short.
        /// </summary>
        /// <param name="Source">String to convert.</param>
        /// <returns>Signed integer value of 16 bits.</returns>
        public static short Atosi(CrestronString Source)
        {

            short val = 0;

            try
            {
                // Any number of signs may precede the digits. A run such as "--5" fails in
                // Int16.Parse and gives 0.
                MatchCollection matchC = Regex.Matches(Source.ToString(), @"([+-]*\d+)", RegexOptions.ExplicitCapture);

                if (matchC.Count == 0)
                {
                    return 0;
                }

                val = Int16.Parse(matchC[0].Value);
            }
            catch (FormatException)
            {
                val = 0;
            }
            catch (OverflowException)
            {
                val = 0;
            }
            return val;
        }

        /// <summary>
        /// Convert numeric characters in an ASCII string to an int.
        /// </summary>
        /// <param name="Source">String to convert.</param>
        /// <returns>Signed integer value of 32 bits.</returns>
        public static int Atosl(CrestronString Source)
        {
            int val = 0;

            try
            {
                MatchCollection matchC = Regex.Matches(Source.ToString(), @"([+-]*\d+)", RegexOptions.ExplicitCapture);

                if (matchC.Count == 0)
                {
                    return 0;
                }

                // Out-of-range values such as "3000000000" give 0.
                val = Int32.Parse(matchC[0].Value);
            }
            catch (FormatException)
            {
                val = 0;
            }
            catch (OverflowException)
            {
                val = 0;
            }
            return val;
        }

        /// <summary>
        /// Convert an integer 0-255 to the corresponding 8 bit ASCII character.
        /// </summary>
        /// <param name="Code">Value to be converted. If the value is greater than 255, variable will be set to 0.</param>
        /// <returns>8 bit ASCII character. </returns>
        public static CrestronString Chr(int Code)
        {
            return new CrestronString((char)(Code > 255 ? 0 : Code));
        }

        /// <summary>
        /// Convert a hexadecimal string to an integer of the equivalent value.
        /// </summary>
        /// <param name="Source">String to be converted.</param>
        /// <returns>Unsigned integer value. If string is greater than 4 characters, then only the right most 4 characters are converted.</returns>
        public static ushort HextoI(CrestronString Source)
        {
            ushort  val = 0;
            uint tempV = 0;

            try
            {
             // Only the rightmost four characters are used. For example, "12ABCD" parses as
             // "ABCD", which is 0xABCD = 43981.
             if (Source.Length() > 4)
             {
                Source = Functions.Right(Source, 4);
             }
             // NumberStyles.HexNumber accepts no "0x" prefix. A prefix, or any other non-hex
             // character, returns 0 through FormatException.
             tempV = UInt32.Parse(Source.ToString(), NumberStyles.HexNumber);
             if (tempV > 0xFFFF)
             {
                tempV = 0;
             }
             val = (ushort)tempV;
             }
            catch (FormatException )
            {
                val = 0;
             }
             catch (OverflowException )
             {
                val = 0;
             }
             return val;
        }

        /// <summary>
        /// Convert a hexadecimal string to an long of the equivalent value.
        /// </summary>
        /// <param name="Source">String to be converted.</param>
        /// <returns>Unsigned long value. If string is greater than 8 characters, then only the right most 8 characters are converted.</returns>
        public static uint HextoL(CrestronString Source)
        {
            uint val = 0;

            try
            {
                // Only the rightmost eight characters are used. For example, "1FFFFFFFF" parses as
                // "FFFFFFFF".
                if (Source.Length() > 8)
                {
                    Source = Functions.Right(Source, 8);
                }
                val =  UInt32.Parse(Source.ToString(), NumberStyles.HexNumber);
            }
            catch (FormatException)
            {
                val = 0;
            }
            catch (OverflowException)
            {
                val = 0;
            }
            return val;
        }

        /// <summary>
        /// Convert a hexadecimal string to a short of the equivalent value.
        /// </summary>
        /// <param name="Source">String to be converted.</param>
        /// <returns>Signed integer value. If string is greater than 4 characters, then only the right most 4 characters are converted.</returns>
        public static short HextoSI(CrestronString Source)
        {
            short val = 0;

            try
            {
                if (Source.Length() > 4)
                {
                    Source = Functions.Right(Source, 4);
                }
                // Int16 hex parsing reads the digits as a two's complement bit pattern. For
                // example, "FFFF" gives -1.
                val = Int16.Parse(Source.ToString(), NumberStyles.HexNumber);
            }
            catch (FormatException)
            {
                val = 0;
            }
            catch (OverflowException)
            {
                try
                {
                    int tempVal = Int32.Parse(Source.ToString(), NumberStyles.HexNumber);
                    if (tempVal > 32767 || tempVal < -32768)
                    {
                        tempVal = 0;
                    }
                    else if (tempVal > 32767)
                    {
                        tempVal = tempVal - 65535;
                    }
                    val = (short)tempVal;
                }
                catch (OverflowException)
                {
                    val = 0;
                }
            }
            return val;
        }

        /// <summary>
        /// Convert a hexadecimal string to an long of the equivalent value.
        /// </summary>
        /// <param name="Source">String to be converted.</param>
        /// <returns>Signed long value. If string is greater than 8 characters, then only the right most 8 characters are converted. </returns>
        public static int HextoSL(CrestronString Source)
        {
            int val = 0;

            try
            {
                if (Source.Length() > 8)
                {
                    Source = Functions.Right( Source, 8);
                }
                // Int32 hex parsing reads the digits as a two's complement bit pattern. For
                // example, "FFFFFFFF" gives -1.
                val = Int32.Parse(Source.ToString(), NumberStyles.HexNumber);
            }
            catch (FormatException)
            {
                val = 0;
            }
            catch (OverflowException)
            {
                try
                {
                    long tempVal = Int64.Parse(Source.ToString(), NumberStyles.HexNumber);
                    if (tempVal > 2147483647 || tempVal < -2147483648)
                    {
                        tempVal = 0;
                    }
                    else if (tempVal > 2147483647)
                    {
                        tempVal = tempVal - 4294967295;
                    }
                    val = (int)tempVal;
                }
                catch (OverflowException)
                {
                   val = 0;
                }
            }
            return val;
        }

        /// <summary>
        /// Convert an unsigned integer to a decimal string.
        /// </summary>
        /// <param name="Source">Source number to convert.</param>
        /// <returns>Decimal string.</returns>
        public static CrestronString ItoA(int Source)
        {
            return Source.ToString();
        }

        /// <summary>
        /// Convert an unsigned integer to a Hexadecimal value string representation.
        /// </summary>
        /// <param name="Source">Unsigned integer number to convert.</param>
        /// <returns>Hex equivalent of the integer value.</returns>
        public static CrestronString ItoHex(int Source)
        {
            // A negative int is formatted as its 32-bit two's complement. For example, -1 gives
            // "FFFFFFFF".
            return Source.ToString("X");
        }

        /// <summary>
        /// Convert an unsigned long to a decimal string.
        /// </summary>
        /// <param name="Source">Source number to convert.</param>
        /// <returns>Decimal value corresponding to long variable.</returns>
        public static CrestronString LtoA(int Source)
        {
            return Source.ToString();
        }

        /// <summary>
        /// Convert an unsigned long to a Hexadecimal value string representation.
        /// </summary>
        /// <param name="Source">Unsigned long number to convert.</param>
        /// <returns>Hex equivalent of the int value.</returns>
        public static CrestronString LtoHex(int Source)
        {
            return Source.ToString("X");
        }

        /// <summary>
        /// Converts a Crestron standard ushort to a ushort
        /// </summary>
        /// <param name="param">Crestron standard ushort to be converted.</param>
        /// <returns>ushort</returns>
        public static ushort ToInteger(ushort param)
        {
            return (ushort)param;
        }

        /// <summary>
        /// Converts a Crestron standard short to a ushort.
        /// </summary>
        /// <param name="param">Crestron standard short to be converted.</param>
        /// <returns>ushort</returns>
        public static ushort ToInteger(short param)
        {
            // The cast keeps the low 16 bits, so -1 becomes 65535.
            return (ushort)param;
        }

        /// <summary>
        /// Converts a Crestron standard uint to a ushort.
        /// </summary>
        /// <param name="param">Crestron standard uint to be converted.</param>
        /// <returns>ushort</returns>
        public static ushort ToInteger(uint param)
        {
            return (ushort)param;
        }

        /// <summary>
        /// Converts a Crestron standard int to a ushort.
        /// </summary>
        /// <param name="param">Crestron standard int to be converted.</param>
        /// <returns>ushort</returns>
        public static ushort ToInteger(int param)
        {
            return (ushort)param;
        }

        /// <summary>
        /// Converts a Crestron standard long to a ushort.
        /// </summary>
        /// <param name="param">Crestron standard long to be converted.</param>
        /// <returns>ushort</returns>
        public static ushort ToInteger(long param)
        {
            // Only the low 16 bits are kept. For example, 70000 becomes 4464.
            return (ushort)param;
        }

        /// <summary>
        /// Converts a Crestron standard ushort to a short.
        /// </summary>
        /// <param name="param">Crestron standard ushort to be converted.</param>
        /// <returns>short</returns>
        public static short ToSignedInteger(ushort param)
        {
            return (short)param;
        }

        /// <summary>
        /// Converts a Crestron standard short to a short
        /// </summary>
        /// <param name="param">Crestron standard short to be converted.</param>
        /// <returns>short</returns>
        public static short ToSignedInteger(short param)
        {
            return (short)param;
        }

        /// <summary>
        /// Converts a Crestron standard uint to a short.
        /// </summary>
        /// <param name="param">Crestron standard uint to be converted.</param>
        /// <returns>short</returns>
        public static short ToSignedInteger(uint param)
        {
            // The low 16 bits are reinterpreted as signed, so 0xFFFF becomes -1.
            return (short)param;
        }

        /// <summary>
        /// Converts a Crestron standard int to a short.
        /// </summary>
        /// <param name="param">Crestron standard int to be converted.</param>
        /// <returns>short</returns>
        public static short ToSignedInteger(int param)
        {
            return (short)param;
        }

        /// <summary>
        /// Converts a Crestron standard long to a short.
        /// </summary>
        /// <param name="param">Crestron standard long to be converted.</param>
        /// <returns>short</returns>
        public static short ToSignedInteger(long param)
        {
            return (short)param;
        }

        /// <summary>
        /// Converts a Crestron standard ushort to a uint.
        /// </summary>
        /// <param name="param">Crestron standard ushort to be converted.</param>
        /// <returns>uint</returns>
        public static uint ToLongInteger(ushort param)
        {
            return param;
        }

        /// <summary>
        /// Converts a Crestron standard short to a uint.
        /// </summary>
        /// <param name="param">Crestron standard short to be converted.</param>
        /// <returns>uint</returns>
        public static uint ToLongInteger(short param)
        {
            // The value is sign-extended, so -1 becomes 0xFFFFFFFF.
            return (uint)(param);
        }

        /// <summary>
        /// Converts a Crestron standard uint to a uint.
        /// </summary>
        /// <param name="param">Crestron standard uint to be converted.</param>
        /// <returns>uint</returns>
        public static uint ToLongInteger(uint param)
        {
            return param;
        }

        /// <summary>
        /// Converts a Crestron standard int to a uint.
        /// </summary>
        /// <param name="param">Crestron standard int to be converted.</param>
        /// <returns>uint</returns>
        public static uint ToLongInteger(int param)
        {
            return (uint)(param);
        }

        /// <summary>
        /// Converts a Crestron standard long to a uint.
        /// </summary>
        /// <param name="param">Crestron standard long to be converted.</param>
        /// <returns>uint</returns>
        public static uint ToLongInteger(long param)
        {
            return (uint)(param);
        }

        /// <summary>
        /// Converts a Crestron standard ushort to an int.
        /// </summary>
        /// <param name="param">Crestron standard ushort to be converted.</param>
        /// <returns>int</returns>
        public static int ToSignedLongInteger(ushort param)
        {
            return (int)param;
        }

        /// <summary>
        /// Converts a Crestron standard short to an int.
        /// </summary>
        /// <param name="param">Crestron standard short to be converted.</param>
        /// <returns>int</returns>
        public static int ToSignedLongInteger(short param)
        {
            return ((int)param);
        }

        /// <summary>
        /// Converts a Crestron standard uint to a int.
        /// </summary>
        /// <param name="param">Crestron standard uint to be converted.</param>
        /// <returns>int</returns>
        public static int ToSignedLongInteger(uint param)
        {
            // Values above int.MaxValue wrap to negative, so 0xFFFFFFFF becomes -1.
            return (int)param;
        }

        /// <summary>
        /// Converts a Crestron standard int to an int
        /// </summary>
        /// <param name="param">Crestron standard int to be converted.</param>
        /// <returns>int</returns>
        public static int ToSignedLongInteger(int param)
        {
            return (int)param;
        }

        /// <summary>
        /// Converts a Crestron standard long to a int.
        /// </summary>
        /// <param name="param">Crestron standard long to be converted.</param>
        /// <returns>int</returns>
        public static int ToSignedLongInteger(long param)
        {
            return (int)param;
        }

        /// <summary>
        /// Pause the current thread, time can be from 1 to 999 milliseconds. The real-time value equals delaytime * 10 msec 
        /// </summary>
        /// <param name="delay">Time to pause.</param>
        public static void Delay(int delay)
        {
            // The argument is in 10 ms units. For example, Delay(50) sleeps 500 ms.
            Thread.Sleep(delay * 10);
        }

        /// <summary>
        /// Allow other tasks to run on the processor before the completion of the PUSH, RELEASE, or TIMER callout. 
        /// </summary>
        public static void ProcessLogic()
        {
            // The thread priority is changed only when it is numerically below 155, and it is then
            // set to 255.
            if (CoreDLL.GetCurrentThreadPriority() < 155)
                CoreDLL.SetCurrentThreadPriority(255);
        }

        /// <summary>
        /// This function causes an exception that will terminate the event.
        /// </summary>
        public static void TerminateEvent()
        {
            // The exception message is the marker for this kind of termination, so it must stay
            // exactly as it is.
            throw new System.ArgumentException("IntEvtTmt");
        }

        /// <summary>
        /// This functions tests a specified value to determine if it acts as a Boolean true value.
        /// </summary>
        /// <param name="Value">Integer to test.</param>
        /// <returns>true if the value acts as a Boolean true, false if it acts as a Boolean false.</returns>
        public static bool TestForTrue(ushort Value)
        {
            if (Value == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// This functions tests a specified value to determine if it acts as a Boolean true value.
        /// </summary>
        /// <param name="Value">Integer to test.</param>
        /// <returns>true if the value acts as a Boolean true, false if it acts as a Boolean false.</returns>
        public static bool TestForTrue(short Value)
        {
            if (Value == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// This functions tests a specified value to determine if it acts as a Boolean true value.
        /// </summary>
        /// <param name="Value">Integer to test.</param>
        /// <returns>true if the value acts as a Boolean true, false if it acts as a Boolean false.</returns>
        public static bool TestForTrue(uint Value)
        {
            if (Value == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// This functions tests a specified value to determine if it acts as a Boolean true value.
        /// </summary>
        /// <param name="Value">Integer to test.</param>
        /// <returns>true if the value acts as a Boolean true, false if it acts as a Boolean false.</returns>
        public static bool TestForTrue(int Value)
        {
            if (Value == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// This functions tests a specified value to determine if it acts as a Boolean true value.
        /// </summary>
        /// <param name="Value">Integer to test.</param>
        /// <returns>true if the value acts as a Boolean true, false if it acts as a Boolean false.</returns>
        public static bool TestForTrue(bool Value)
        {
            return (Value);
        }

        /// <summary>
        /// Returns an integer representation of a Boolean value.
        /// </summary>
        /// <param name="Value">Boolean value to convert to integer.</param>
        /// <returns>1 for true and 0 for false.</returns>
        public static int BoolToInt(bool Value)
        {
            if (Value == false)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Performs logical NOT operation.
        /// </summary>
        /// <param name="Value">Value to be negated.</param>
        /// <returns>Result of the negation.</returns>
        public static ushort Not(ushort Value)
        {
            if (Value == 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Performs logical NOT operation.
        /// </summary>
        /// <param name="Value">Value to be negated.</param>
        /// <returns>Result of the negation.</returns>
        public static short Not(short Value)
        {
            if (Value == 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Performs logical NOT operation.
        /// </summary>
        /// <param name="Value">Value to be negated.</param>
        /// <returns>Result of the negation.</returns>
        public static uint Not(uint Value)
        {
            if (Value == 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Performs logical NOT operation.
        /// </summary>
        /// <param name="Value">Value to be negated.</param>
        /// <returns>Result of the negation.</returns>
        public static int Not(int Value)
        {
            if (Value == 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the bitwise complement of a number.
        /// </summary>
        /// <param name="Value">Unsigned integer value.</param>
        /// <returns>The number's complement.</returns>
        public static ushort OnesComplement(ushort Value)
        {
            return (ushort)~Value;
        }

        /// <summary>
        /// Returns the bitwise complement of a number. Used internally by Unary functions.
        /// </summary>
        /// <param name="Value">Short value.</param>
        /// <returns> The number's complement.</returns>
        public static short OnesComplement(short Value)
        {
            return (short)~Value;
        }

        /// <summary>
        /// Returns the bitwise complement of a number.
        /// </summary>
        /// <param name="Value">Unsigned integer value.</param>
        /// <returns>The number's complement.</returns>
        public static uint OnesComplement(uint Value)
        {
            return ~Value;
        }

        /// <summary>
        /// Returns the bitwise complement of a number.
        /// </summary>
        /// <param name="Value">Integer value.</param>
        /// <returns>The number's complement.</returns>
        public static int OnesComplement(int Value)
        {
            return ~Value;
        }

        private static string GetDateFormatString(int format)
        {
            string Fmt;

            switch (format)
            {
                case 1:
                    // Unknown format codes fall through to the same pattern as code 1.
                    Fmt = String.Format("MM/dd/yyyy");
                    break;
                case 2:
                    Fmt = String.Format("dd/MM/yyyy");
                    break;
                case 3:
                    Fmt = String.Format("yyyy/MM/dd");
                    break;
                case 4:
                    Fmt = String.Format("MM/dd/yy");
                    break;
                default:
                    Fmt = String.Format("MM/dd/yyyy");
                    break;
            }

            return Fmt;
        }
        /// <summary>
        /// Returns the current date.
        /// </summary>
        /// <param name="format">Date format: 1 = "MM/DD/YYYY"; 2 = "DD/MM/YYYY"; 3 = "YYYY/MM/DD"; 4 = "MM/DD/YY"</param>
        /// <returns>The current date.</returns>
        public static CrestronString Date(int format)
        {
            // DateTime.Today carries no time part, so only the date pattern from
            // GetDateFormatString affects the result.
            return new CrestronString(DateTime.Today.ToString(GetDateFormatString(format)));
        }

        /// <summary>
        /// Returns full name for day of week (e.g. "Thursday")
        /// </summary>
        /// <returns>full name of current day of week.</returns>
        public static CrestronString Day()
        {
            return new CrestronString(DateTime.Today.ToString("dddd"));
        }

        // Converts the packed date and time fields of a FILE_INFO into a DateTime.
        public static DateTime ConvertFileInfoToDateTime(Crestron.Logos.SplusObjects.FILE_INFO info)
        {
            int month, day, year;

            // FILE_INFO keeps the time packed into 16 bits: the hour is in bits 15-11, the minute
            // in bits 10-5, and the seconds halved in bits 4-0. For example, iTime 0x6A45 gives
            // hour 13, minute 18, and 5*2 = 10 seconds.
            int hour = (info.iTime >> 11) & 0x1F;
            int minute = (info.iTime >> 5) & 0x3F;
            // Only half the seconds fit in five bits, so every decoded second is even, from 0 to
            // 62.
            int second = (info.iTime & 0x1F)*2;
            // The date is packed the same way: bits 15-9 hold the years since 1980, bits 8-5 the
            // month and bits 4-0 the day. For example, iDate 0x5A21 gives 45+1980 = 2025, month 1,
            // day 1.
            year = ((info.iDate >> 9) & 0x7F) + 1980;
            month = (info.iDate >> 5) & 0xF;
            day = info.iDate & 0x1F;
            return new DateTime(year, month, day, hour, minute, second);
        }

        /// <summary>
        /// Returns the date that the specified file or directory was last modified.
        /// </summary>
        /// <param name="info">File structure from which to examine Last Modified date</param>
        /// <param name="Format">Date format to use. Default if not specified is MM/DD/YYYY format.</param>
        /// <code>Example
        /// FILE_INFO Info;
        /// STRING    Date[50];
        /// INTEGER   i;
        /// 
        /// FUNCTION Main()
        /// {
        /// 	While(FindNext(Info))	// Cycle through files in directory.
        /// 	{
        /// 		Date = FileDate(Info);
        /// 		If(FileGetDateNum(Info) > 5 && FileGetDateNum(Info) < 15)
        /// 			If(FileGetDayOfWeekNum(Info + 0 ==  2)
        /// 			return;  //If date is between the 5th and 15th and it is a Monday, 
        /// 			         //then get out of the loop.
        /// 	}
        /// }
        /// </code>
        public static string FileDate(Crestron.Logos.SplusObjects.FILE_INFO info, ushort Format)
        {
            DateTime result = ConvertFileInfoToDateTime(info);
            // Format codes follow GetDateFormatString, and unknown codes give MM/dd/yyyy.
            return (result.ToString(GetDateFormatString(Format)));
        }

        /// <summary>
        /// Returns the date that the specified file or directory was last modified.  Uses  MM/DD/YYYY format.
        /// </summary>
        /// <param name="info">File structure from which to examine Last Modified date.</param>
        /// <code>Example
        /// FILE_INFO Info;
        /// STRING    Date[50];
        /// INTEGER   i;
        /// 
        /// FUNCTION Main()
        /// {
        /// 	While(FindNext(Info))	// Cycle through files in directory.
        /// 	{
        /// 		Date = FileDate(Info);
        /// 		If(FileGetDateNum(Info) > 5 && FileGetDateNum(Info) < 15)
        /// 			If(FileGetDayOfWeekNum(Info + 0 ==  2)
        /// 			return;  //If date is between the 5th and 15th and it is a Monday, 
        /// 			         //then get out of the loop.
        /// 	}
        /// }
        /// </code>
        public static string FileDate(Crestron.Logos.SplusObjects.FILE_INFO info)
        {
            return FileDate(info, 1);
        }

        /// <summary>
        /// Returns full name for day of week on which the specified file or directory was last modified.
        /// </summary>
        /// <param name="info">File structure from which to examine Last Modified date.</param>
        /// <code>Example
        /// FILE_INFO Info;
        /// 
        /// STRING On_Mondays[][10] ;
        /// STRING Other_Day[][10] ;
        /// 
        /// TRIM_OUTPUT Lb_Oth_Sch ;
        /// TRIM_OUTPUT Lb_Mon_Sch ;
        /// 
        /// INTEGER i ;
        /// INTEGER j_Mo, j_Ot ;
        /// INTEGER Ot_Cnt, Mo_Cnt ;
        /// STRING Tmp_Dir[40] ;
        /// 
        /// FUNCTION Main()
        /// {
        /// 	Mo_Cnt = 0 ;
        /// 	Ot_Cnt = 0 ;
        /// 	while( FindNext( Info))
        /// 	{
        /// 		if( FileDay( Info) != "Monday")  // Not a Monday
        /// 			Other_Day[++Ot_Cnt] = Info.Name  ;
        /// 		else
        /// 			On_MOndays[++Mo_Cnt] = Info.Name  ;
        /// 	}
        ///  }
        /// </code>
        public static string FileDay(Crestron.Logos.SplusObjects.FILE_INFO info)
        {
            DateTime result = ConvertFileInfoToDateTime(info);
            return (result.ToString("dddd"));
        }

        /// <summary>
        /// Returns day of month when the specified file or directory was last modified.
        /// </summary>
        /// <param name="info">File structure from which to examine Last Modified date.</param>
        /// <returns>Integer value 1-31.</returns>
        /// <code>Example
        /// FILE_INFO Info;
        /// STRING    Date[50];
        /// INTEGER   i;
        /// 
        /// FUNCTION Main()
        /// {
        /// 	While(FindNext(Info))	// Cycle through files in directory.
        /// 	{
        /// 		Date = FileDate(Info);
        /// 		If(FileGetDateNum(Info) > 5 && FileGetDateNum(Info) < 15)
        /// 			If(FileGetDayOfWeekNum(Info + 0 ==  2)
        /// 			return;  //If date is between the 5th and 15th and it is a Monday, 
        /// 			         //then get out of the loop.
        /// 	}
        /// }
        /// </code>
        public static short FileGetDateNum(Crestron.Logos.SplusObjects.FILE_INFO info)
        {
            DateTime result = ConvertFileInfoToDateTime(info);
            return (short)(result.Day);
        }

        /// <summary>
        /// Returns numeric value for the day of week that the specified file or directory was last modified.
        /// </summary>
        /// <param name="info">File structure from which to examine Last Modified date.</param>
        /// <returns>Integer 0-6 where 0 = Sunday.</returns>
        /// <code>Example
        /// FILE_INFO Info;
        /// STRING    Date[50];
        /// INTEGER   i;
        /// 
        /// FUNCTION Main()
        /// {
        /// 	While(FindNext(Info))	// Cycle through files in directory.
        /// 	{
        /// 		Date = FileDate(Info);
        /// 		If(FileGetDateNum(Info) > 5 && FileGetDateNum(Info) < 15)
        /// 			If(FileGetDayOfWeekNum(Info + 0 ==  2)
        /// 			return;  //If date is between the 5th and 15th and it is a Monday, 
        /// 			         //then get out of the loop.
        /// 	}
        /// }
        /// </code>
        public static short FileGetDayOfWeekNum(Crestron.Logos.SplusObjects.FILE_INFO info)
        {
            DateTime result = ConvertFileInfoToDateTime(info);
            return (short)((int)result.DayOfWeek);
        }

        /// <summary>
        /// Returns the hour when the specified file or directory was last modified.
        /// </summary>
        /// <param name="info">File structure from which to examine Last Modified date</param>
        /// <returns>integer value 0-24.</returns>
        /// <code>Example
        ///FILE_INFO Info ;
        ///INTEGER Day, Month, Year ;
        ///INTEGER Hour, Min, Sec ;
        ///
        ///FUNCTION main()
        ///{
        ///	if( FindNext( Info)
        ///	{
        ///		Day = FileGetDateNum( Info)  ;
        ///		Month = FileGetMonthNum( Info) ;
        ///		Year = FileGetYearNum( Info) ;
        ///		Hour = FileGetHourNum( Info) ;
        ///		Min = FileGetMinutesNum( Info) ;
        ///		Sec = FileGetSecondsNum( Info) ;
        ///	}
        ///
        /// Time_Zone = GetGmtOffset() ;
        ///}
        /// </code>
        public static short FileGetHourNum(Crestron.Logos.SplusObjects.FILE_INFO info)
        {
            DateTime result = ConvertFileInfoToDateTime(info);
            return (short)(result.Hour);
        }

        /// <summary>
        /// Returns the hundredths of a second when the specified file or directory was last modified.
        /// </summary>
        /// <param name="info">File structure from which to examine Last Modified date</param>
        /// <returns>integer value 0-99.</returns>
        /// <code>Example
        ///FILE_INFO Info ;
        ///INTEGER Day, Month, Year ;
        ///INTEGER Hour, Min, Sec ;
        ///
        ///FUNCTION main()
        ///{
        ///	if( FindNext( Info)
        ///	{
        ///		Day = FileGetDateNum( Info)  ;
        ///		Month = FileGetMonthNum( Info) ;
        ///		Year = FileGetYearNum( Info) ;
        ///		Hour = FileGetHourNum( Info) ;
        ///		Min = FileGetMinutesNum( Info) ;
        ///		Sec = FileGetSecondsNum( Info) ;
        ///	}
        ///
        /// Time_Zone = GetGmtOffset() ;
        ///}
        /// </code>
        public static int FileGetHSeconds(Crestron.Logos.SplusObjects.FILE_INFO info)
        {
            DateTime result = ConvertFileInfoToDateTime(info);
            // The DateTime above is built without milliseconds, so Millisecond is always 0 and
            // this always returns 0.
            return (short)(result.Millisecond / 10);
        }

        /// <summary>
        /// Returns the minutes when the specified file or directory was last modified.
        /// </summary>
        /// <param name="info">File structure from which to examine Last Modified date</param>
        /// <returns>integer value 0-60.</returns>
        /// <code>Example
        ///FILE_INFO Info ;
        ///INTEGER Day, Month, Year ;
        ///INTEGER Hour, Min, Sec ;
        ///
        ///FUNCTION main()
        ///{
        ///	if( FindNext( Info)
        ///	{
        ///		Day = FileGetDateNum( Info)  ;
        ///		Month = FileGetMonthNum( Info) ;
        ///		Year = FileGetYearNum( Info) ;
        ///		Hour = FileGetHourNum( Info) ;
        ///		Min = FileGetMinutesNum( Info) ;
        ///		Sec = FileGetSecondsNum( Info) ;
        ///	}
        ///
        /// Time_Zone = GetGmtOffset() ;
        ///}
        /// </code>
        public static short FileGetMinutesNum(Crestron.Logos.SplusObjects.FILE_INFO info)
        {
            DateTime result = ConvertFileInfoToDateTime(info);
            return (short)(result.Minute);
        }

        /// <summary>
        /// Returns the month that the specified file or directory was last modified.
        /// </summary>
        /// <param name="info">Name of the FILE_INFO structure.</param>
        /// <returns>Integer value 1-12.</returns>
        /// <code>Example
        /// FILE_INFO Info;
        /// STRING    Date[50];
        /// INTEGER   i;
        /// 
        /// FUNCTION Main()
        /// {
        /// 	While(FindNext(Info))	// Cycle through files in directory.
        /// 	{
        /// 		Date = FileDate(Info);
        /// 		If(FileGetDateNum(Info) > 5 && FileGetDateNum(Info) < 15)
        /// 			If(FileGetDayOfWeekNum(Info + 0 ==  2)
        /// 			return;  //If date is between the 5th and 15th and it is a Monday, 
        /// 			         //then get out of the loop.
        /// 	}
        /// }
        /// </code>
        public static short FileGetMonthNum(Crestron.Logos.SplusObjects.FILE_INFO info)
        {
            DateTime result = ConvertFileInfoToDateTime(info);
            return (short)(result.Month);
        }

        /// <summary>
        /// Returns the seconds when the specified file or directory was last modified.
        /// </summary>
        /// <param name="info">File structure from which to examine Last Modified date</param>
        /// <returns>integer value 0-60.</returns>
        /// <code>Example
        ///FILE_INFO Info ;
        ///INTEGER Day, Month, Year ;
        ///INTEGER Hour, Min, Sec ;
        ///
        ///FUNCTION main()
        ///{
        ///	if( FindNext( Info)
        ///	{
        ///		Day = FileGetDateNum( Info)  ;
        ///		Month = FileGetMonthNum( Info) ;
        ///		Year = FileGetYearNum( Info) ;
        ///		Hour = FileGetHourNum( Info) ;
        ///		Min = FileGetMinutesNum( Info) ;
        ///		Sec = FileGetSecondsNum( Info) ;
        ///	}
        ///
        /// Time_Zone = GetGmtOffset() ;
        ///}
        /// </code>
        public static short FileGetSecondsNum(Crestron.Logos.SplusObjects.FILE_INFO info)
        {
            DateTime result = ConvertFileInfoToDateTime(info);
            return (short)(result.Second);
        }

        /// <summary>
        /// Returns the ticks (100ms intervals) when the specified file or directory was last modified.
        /// </summary>
        /// <param name="info">File structure from which to examine Last Modified date</param>
        /// <returns>integer value 0-9.</returns>
        /// <code>Example
        ///FILE_INFO Info ;
        ///INTEGER Day, Month, Year ;
        ///INTEGER Hour, Min, Sec ;
        ///
        ///FUNCTION main()
        ///{
        ///	if( FindNext( Info)
        ///	{
        ///		Day = FileGetDateNum( Info)  ;
        ///		Month = FileGetMonthNum( Info) ;
        ///		Year = FileGetYearNum( Info) ;
        ///		Hour = FileGetHourNum( Info) ;
        ///		Min = FileGetMinutesNum( Info) ;
        ///		Sec = FileGetSecondsNum( Info) ;
        ///	}
        ///
        /// Time_Zone = GetGmtOffset() ;
        ///}
        /// </code>
        public static short FileGetTicks(Crestron.Logos.SplusObjects.FILE_INFO info)
        {
            DateTime result = ConvertFileInfoToDateTime(info);
            // Millisecond is always 0 for a DateTime built by ConvertFileInfoToDateTime, so this
            // always returns 0.
            return (short)(result.Millisecond / 100);
        }

        /// <summary>
        /// Returns the year that the specified file or directory was last modified.
        /// </summary>
        /// <param name="info">File structure from which to examine Last Modified date.</param>
        /// <returns>4-digit year in unsigned long format.</returns>
        /// <code>Example
        /// FILE_INFO Info;
        /// STRING    Date[50];
        /// INTEGER   i;
        /// 
        /// FUNCTION Main()
        /// {
        /// 	While(FindNext(Info))	// Cycle through files in directory.
        /// 	{
        /// 		Date = FileDate(Info);
        /// 		If(FileGetDateNum(Info) > 5 && FileGetDateNum(Info) < 15)
        /// 			If(FileGetDayOfWeekNum(Info + 0 ==  2)
        /// 			return;  //If date is between the 5th and 15th and it is a Monday, 
        /// 			         //then get out of the loop.
        /// 	}
        /// }
        /// </code>
        public static short FileGetYearNum(Crestron.Logos.SplusObjects.FILE_INFO info)
        {
            DateTime result = ConvertFileInfoToDateTime(info);
            return (short)(result.Year);
        }

        /// <summary>
        /// Returns the length in bytes of the file.
        /// </summary>
        /// <param name="info">File structure from which to read the file size.</param>
        /// <returns>Size of the file in bytes.</returns>
        /// <code>Example
        /// FILE_INFO Info;
        /// INTEGER flSize;
        /// 
        /// FUNCTION Main()
        /// {
        /// 	FindFirst("\NVRAM\IpTable\*.xml", Info);	// Look for first file in directory.
        /// 	flSize = FileLength(Info);					// this will return the file size.
        /// }
        /// </code>
        public static int FileLength(Crestron.Logos.SplusObjects.FILE_INFO info)
        {
            return (int)(info.lSize);
        }

        /// <summary>
        /// Returns the name of the month that the specified file or directory was last modified.
        /// </summary>
        /// <param name="info">File structure from which to examine Last Modified date.</param>
        /// <returns>String with full name of month, such as "January" or "December". </returns>
        /// <code>Example
        /// FILE_INFO Info;
        /// 
        /// STRING On_Mondays[10][10] ;
        /// STRING Other_Day[10][10] ;
        /// 
        /// FUNCTION Main()
        /// {
        /// 	While(FindNext(Info))	// Cycle through files in directory.
        /// 	{
        /// 		Date = FileDate(Info);
        /// 		If( FileMonth( Info) = "November")
        /// 			return;  //If name is in November, then get out
        /// 	}
        /// }
        /// </code>
        public static string FileMonth(Crestron.Logos.SplusObjects.FILE_INFO info)
        {
            DateTime result = ConvertFileInfoToDateTime(info);
            return (result.ToString("MMMM"));
        }

        /// <summary>
        /// Returns the time that the specified file or directory was last modified.
        /// </summary>
        /// <param name="info">File structure from which to examine Last Modified date.</param>
        /// <returns>String with the times in "HH:MM:SS" format.</returns>
        public static string FileTime(Crestron.Logos.SplusObjects.FILE_INFO info)
        {
            DateTime result = ConvertFileInfoToDateTime(info);
            return (result.ToString("HH:mm:ss"));
        }

        /// <summary>
        /// Return the day number. 
        /// </summary>
        /// <returns>day number.</returns>
        public static int GetDateNum()
        {
            DateTime ctrl = DateTime.Today;
            // Today's day of the month, from 1 to 31.
            return (ctrl.Date.Day);
        }

        /// <summary>
        /// Return the day of the week number.
        /// </summary>
        /// <returns>the day of the week number.</returns>
        public static int GetDayOfWeekNum()
        {
            DayOfWeek dow = DateTime.Today.DayOfWeek;
            // DayOfWeek counts from 0 for Sunday to 6 for Saturday.
            return ((int)dow);
        }

        /// <summary>
        /// Determines if the current time is within a system's daylight savings time period for the current year. 
        /// </summary>
        /// <returns>1 if daylight savings time is in effect, 2 if standard time is in effect, 0 if unknown.</returns>

        public static int GetDst()
        {
            int Retval;
            TimeZoneInformation tzi;
            tzi = new TimeZoneInformation();
            Retval = CoreDLL.GetTimeZoneInformation(out tzi);

            // GetTimeZoneInformation returns 1 for standard time and 2 for daylight time. This
            // function maps them the other way round, so 1 means DST and 2 means standard.
            switch (Retval)
            {
                case 1:
                    //Daylight savings time is not in effect.
                    Retval = 2;
                    break;


                case 2:
                    //Daylight savings time is in effect.
                    Retval = 1;
                    break;

                default:
                    Retval = 0;
                    break;

            }
            return Retval;
        }

        /// <summary>
        /// Return the current TimeZone offset from GMT in minutes.
        /// </summary>
        /// <returns>the timezone offset in minutes from GMT.</returns>
        /// <code>
        /// Mountain Standard Time is Local time minus 7 hours:
        /// 
        /// Hour24 = Hour - 7
        /// </code>
        ///
        /// <code>Example
        ///FILE_INFO Info ;
        ///INTEGER Day, Month, Year ;
        ///INTEGER Hour, Min, Sec ;
        ///
        ///INTEGER Time_Zone ;	// time zone offset in minutes from GMT
        ///
        ///FUNCTION main()
        ///{
        ///	if( FindNext( Info)
        ///	{
        ///		Day = FileGetDateNum( Info)  ;
        ///		Month = FileGetMonthNum( Info) ;
        ///		Year = FileGetYearNum( Info) ;
        ///		Hour = FileGetHourNum( Info) ;
        ///		Min = FileGetMinutesNum( Info) ;
        ///		Sec = FileGetSecondsNum( Info) ;
        ///	}
        ///
        /// Time_Zone = GetGmtOffset() ;
        ///}
        /// </code>
        public static int GetGmtOffset()
        {
            int Retval;
            TimeZoneInformation tzi;
            tzi = new TimeZoneInformation();
            Retval = CoreDLL.GetTimeZoneInformation(out tzi);
            // Windows bias follows UTC = local + bias, so the offset returned is the negated sum.
            // For example, bias 300 with standardBias 0 returns -300.
            int OffSet = tzi.bias;
            switch (Retval)
            {
                //Daylight savings time is not in effect.
                case 1:  
                    OffSet += tzi.standardBias;
                    OffSet = -OffSet;
                    break;

                //Daylight savings time is  in effect.
                case 2:   
                    OffSet += tzi.daylightBias;
                    OffSet = -OffSet;
                    break;

                // A zone without daylight saving returns the negated bias.
                case 0:
                    OffSet = -OffSet;
                    break;
            }
            return OffSet;
        }

        /// <summary>
        /// Return the hours in the current time. 
        /// </summary>
        /// <returns>number of hours.</returns>
        public static int GetHourNum()
        {
            DateTime ctrl = DateTime.Now;
            return (ctrl.Hour);
        }

        /// <summary>
        /// Return hundredths of seconds since system start.
        /// </summary>
        /// <returns>elapsed time in hundredths of seconds.</returns>
        public static int GetHSeconds()
        {
            // TickCount counts milliseconds, and adding 5 rounds to the nearest hundredth. For
            // example, 1234 ms gives 123 and 1235 ms gives 124. TickCount wraps negative after
            // about 24.9 days of uptime.
            return ((System.Environment.TickCount + 5) / 10);
        }

        /// <summary>
        /// Return the number of minutes in the current hour.
        /// </summary>
        /// <returns> number of minutes that has passed for the current hour.</returns>
        public static int GetMinutesNum()
        {
            DateTime ctrl = DateTime.Now;
            return (ctrl.Minute);
        }

        /// <summary>
        /// Return the month number for the current month.
        /// </summary>
        /// <returns>Month number.</returns>
        public static int GetMonthNum()
        {
            DateTime ctrl = DateTime.Today;
            return (ctrl.Month);
        }

        /// <summary>
        /// Return seconds in the current minute.
        /// </summary>
        /// <returns> number of seconds. </returns>
        public static int GetSecondsNum()
        {
            DateTime ctrl = DateTime.Now;
            return (ctrl.Second);
        }

        /// <summary>
        /// Return ticks since system start.
        /// </summary>
        /// <returns>elapsed time in hundredths of seconds. </returns>
        public static int GetTicks()
        {
            // This is the same calculation as GetHSeconds, so the "ticks" here are hundredths of a
            // second.
            return ((System.Environment.TickCount + 5) / 10);
        }

        /// <summary>
        /// Return the current year number.
        /// </summary>
        /// <returns> year number.</returns>
        public static int GetYearNum()
        {
            DateTime ctrl = DateTime.Today;
            return (ctrl.Year);
        }

        /// <summary>
        /// Return the full name of the current month. 
        /// </summary>
        /// <returns>name of month i.e. "January".</returns>
        public static CrestronString Month()
        {
            DateTime ctrl = DateTime.Today;
            return new CrestronString (ctrl.Date.ToString("MMMM"));
        }

        /// <summary>
        /// Sets the local system time to the specified time value, without changing the day or date at all.
        /// </summary>
        /// <param name="hours">Hours of day.</param>
        /// <param name="minutes">Minute of hour.</param>
        /// <param name="seconds">Second of minute.</param>
        public static void SetClock(int hours, int minutes, int seconds)
        {
            SYSTEMTIME ST;
            ST = new SYSTEMTIME();
            // The current local time is read first, so the fields that are not set here keep their
            // present values.
            CoreDLL.GetLocalTime(ref ST);
            ST.wHour = (ushort)hours;
            ST.wMinute = (ushort)minutes;
            ST.wSecond = (ushort)seconds;
            try
            {
                // The second SetLocalTime call is made only when the first returns nonzero. Any
                // exception from either call is swallowed, so the caller gets no report of
                // failure.
                if (CoreDLL.SetLocalTime(ref ST) != 0)
                {
                    CoreDLL.SetLocalTime(ref ST);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Changes the local date to a specified date.
        /// </summary>
        /// <param name="month">Month.</param>
        /// <param name="day">Day of month.</param>
        /// <param name="year">Year.</param>
        public static void SetDate(int month, int day, int year)
        {
            SYSTEMTIME ST;
            ST = new SYSTEMTIME();
            CoreDLL.GetLocalTime(ref ST);
            // Out-of-range values are cast to ushort without validation before being passed to the
            // OS.
            ST.wMonth = (ushort)month;
            ST.wDay = (ushort)day;
            ST.wYear = (ushort)year;
            try
            {
                if (CoreDLL.SetLocalTime(ref ST) != 0)
                {
                    CoreDLL.SetLocalTime(ref ST);
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets the time zone based on the provided GMT offset.
        /// </summary>
        /// <param name="offset">The timezone offset in minutes from GMT.</param>
        /// <returns>0 if successful, non-zero otherwise.</returns>
        public static int SetGmtOffset(int offset)
        {
            int nRetVal = -1;
            RegistryKey k = null;
            RegistryKey tzKey = null;
            try
            {
                // Each subkey under "\Time Zones" holds one zone. Its binary "TZI" value is parsed
                // below.
                k = Registry.LocalMachine.OpenSubKey(@"\Time Zones");
                foreach (string keyName in k.GetSubKeyNames())
                {
                    tzKey = k.OpenSubKey(keyName);
                    object data = tzKey.GetValue("TZI");
                    byte[] ba = data as byte[];
                    int baLength = ba.Length;
                    // The registry bytes go through unmanaged memory so that PtrToStructure can
                    // lay them out as a REGTZI. The memory is freed right after the copy.
                    IntPtr ip = Marshal.AllocHGlobal(baLength);
                    Marshal.Copy(ba, 0, ip, baLength);
                    REGTZI ztz = (REGTZI)Marshal.PtrToStructure(ip, typeof(REGTZI));
                    Marshal.FreeHGlobal(ip);
                    // Zones are matched on the base bias only, and the first subkey that matches
                    // wins. For example, offset -300 selects the first zone whose Bias is 300.
                    if (ztz.Bias == -offset)
                    {
                        TimeZoneInformation tz = new TimeZoneInformation();
                        tz.standardName = tzKey.GetValue("Std").ToString();
                        // A zone without a "Dlt" value falls back to the name "unknown".
                        tz.daylightName = tzKey.GetValue("Dlt", "unknown").ToString();
                        tz.bias = ztz.Bias;
                        tz.standardBias = ztz.StandardBias;
                        tz.daylightBias = ztz.DaylightBias;
                        tz.standardDate = ztz.StandardDate;
                        tz.daylightDate = ztz.DaylightDate;
                        CoreDLL.SetTimeZoneInformation(ref tz);
                        // 0 is returned on the first match. If nothing matches, or anything
                        // throws, the result stays -1.
                        nRetVal = 0;
                        break;
                    }
                    // Each non-matching key is closed before the next one is opened. The matching
                    // key is closed in the finally block instead.
                    tzKey.Close();
                    tzKey = null;
                }
            }
            catch (Exception )
            {
            }
            finally
            {
                if (tzKey != null)
                {
                    tzKey.Close();
                }
                if (k != null)
                {
                    k.Close();
                }
            }
            return nRetVal;
        }

        /// <summary>
        /// Returns the current time.
        /// </summary>
        /// <returns>The current time.</returns>
        public static CrestronString Time()
        {
            return new CrestronString(DateTime.Now.ToString("HH:mm:ss"));
        }

        /// <summary>
        /// Determines if a specified FILE_INFO variable is a directory.
        /// </summary>
        /// <returns>ushort</returns>
        public static ushort IsDirectory(Crestron.Logos.SplusObjects.FILE_INFO Info)
        {
            // 16 is the directory flag in the Windows file attribute set.
            if ((Info.iAttributes & 16) == 16)
            {
                return ((ushort)(1));
            }
            return ((ushort)(0));
        }

        /// <summary>
        /// Determines if a specified FILE_INFO variable is a hidden directory/file.
        /// </summary>
        /// <param name="Info">The FILE_INFO variable to analyze.</param>
        /// <returns>ushort</returns>
        public static ushort IsHidden(Crestron.Logos.SplusObjects.FILE_INFO Info)
        {
            // 2 is the hidden flag in the Windows file attribute set.
            if ((Info.iAttributes & 2) == 2)
            {
                return ((ushort)(1));
            }
            return ((ushort)(0));
        }

        /// <summary>
        /// Determines if a specified FILE_INFO variable is a read-only directory/file.
        /// </summary>
        /// <param name="Info">The FILE_INFO variable to analyze.</param>
        /// <returns>ushort</returns>
        public static ushort IsReadonly(Crestron.Logos.SplusObjects.FILE_INFO Info)
        {
            // 1 is the read-only flag in the Windows file attribute set.
            if ((Info.iAttributes & 1) == 1)
            {
                return ((ushort)(1));
            }
            return ((ushort)(0));
        }

        /// <summary>
        /// Determines if a specified FILE_INFO variable is a system directory/file.
        /// </summary>
        /// <param name="Info">The FILE_INFO variable to analyze.</param>
        /// <returns>ushort</returns>
        public static ushort IsSystem(Crestron.Logos.SplusObjects.FILE_INFO Info)
        {
            // 4 is the system flag in the Windows file attribute set.
            if ((Info.iAttributes & 4) == 4)
            {
                return ((ushort)(1));
            }
            return ((ushort)(0));
        }

        /// <summary>
        /// Determines if a specified FILE_INFO variable is a volume
        /// </summary>
        /// <returns>ushort</returns>
        public static ushort IsVolume(Crestron.Logos.SplusObjects.FILE_INFO Info)
        {
            // This always reports 0, whatever the attributes are.
            return ((ushort)(0));
        }

        /// <summary>
        /// Establishes a Client socket connected to a Remote Host at a specified IP Port.
        /// </summary>
        /// <param name="Client">The client socket created using DEFINE_TCP_CLIENT</param>
        /// <param name="Address">The remote host IP Address. May be a literal or variable of CrestronString or string type.</param>
        /// <param name="Port">The remote host IP Port.</param>
        /// <param name="Reconnect">Determines if attempts will continue to be made to connect the socket if disconnected. If <> 0, will continue to attempt to connect to the remote host if no connection is established. If 0, only attempt connection once if no connection is established.</param>
        /// <returns>Socket status indicator. Returns 0 if successful, otherwise an error code as defined in SocketIpEventResponses.</returns>
        /// <example>
        /// This example shows how a TCP Client is used to connect to a remote host.
        ///
        /// DEFINE_TCP_CLIENT
        /// TCP_CLIENT Client1;
        /// 
        /// FUNCTION Connect_To_Host()
        /// {
        ///     if(SocketGetStatus(Client1) = SOCKET_STATUS_CONNECTED)
        /// 	    SocketDisconnectClient(Client1) ;
        /// 
        ///     SocketConnectClient(Client1, "192.168.1.168", 2000, 0);
        /// }
        /// </example>
        public static short SocketConnectClient(Crestron.Logos.SplusObjects.SplusTcpClient Client, CrestronString Address, ushort Port, ushort Reconnect)
        {
            bool Mode;

            // Any nonzero Reconnect turns on continued reconnection attempts.
            if (Reconnect == 0)
            {
                Mode = false;
            }
            else
            {
                Mode = true;
            }
            return (Client.Connect(Address, Port, Mode));
        }

        /// <summary>
        /// Establishes a Client socket connected to a Remote Host at a specified IP Port.
        /// </summary>
        /// <param name="Client">The client socket created using DEFINE_TCP_CLIENT</param>
        /// <param name="Address">The remote host IP Address. May be a literal or variable of CrestronString or string type.</param>
        /// <param name="Port">The remote host IP Port.</param>
        /// <param name="Reconnect">Determines if attempts will continue to be made to connect the socket if disconnected. If <> 0, will continue to attempt to connect to the remote host if no connection is established. If 0, only attempt connection once if no connection is established.</param>
        /// <returns>Socket status indicator. Returns 0 if successful, otherwise an error code as defined in SocketIpEventResponses.</returns>
        /// <example>
        /// This example shows how a TCP Client is used to connect to a remote host.
        ///
        /// DEFINE_TCP_CLIENT
        /// TCP_CLIENT Client1;
        /// 
        /// FUNCTION Connect_To_Host()
        /// {
        ///     if(SocketGetStatus(Client1) = SOCKET_STATUS_CONNECTED)
        /// 	    SocketDisconnectClient(Client1) ;
        /// 
        ///     SocketConnectClient(Client1, "192.168.1.168", 2000, 0);
        /// }
        /// </example>
        public static short SocketConnectClient(Crestron.Logos.SplusObjects.SplusTcpClient Client, string Address, ushort Port, ushort Reconnect)
        {
            // The literal is wrapped in a CrestronString owned by the socket's owner, then passed
            // to the CrestronString overload.
            return (Functions.SocketConnectClient(Client, new CrestronString(Address,Client.m_Owner), Port, Reconnect));
        }

        /// <summary>
        /// Closes the client socket connection to the server.
        /// </summary>
        /// <param name="Client">The client socket created using DEFINE_TCP_CLIENT.</param>
        /// <returns>Socket status indicator. Returns 0 if successful, some value less than 0 if failure. Possible values are:
        /// SOCKET_INVALID_SOCKET - the socket is invalid because it was never initialized using the SocketClient() call.
        /// SOCKET_NOT_CONNECTED - The Socket is not connected.
        /// SOCKET_DISCONNECTED - The Client Socket has been disconnected.
        /// Any other negative number represents an internal error code that is not relevant for the user.</returns>
        /// <example>
        /// This example shows how a TCP Client is conected to a remote server, sends a character to the remote server, polls for a response from the remote host and then disconnects the connection.
        ///
        /// DEFINE_TCP_CLIENT
        /// TCP_CLIENT Client1;
        /// 
        /// FUNCTION Connect_To_Host()
        /// {
        ///     if(SocketGetStatus(Client1) == SOCKET_STATUS_CONNECTED)
        /// 	    SocketDisconnectClient(Client1) ;
        /// 
        ///     SocketConnectClient(Client1, "203.0.113.24", 5, 0) ;
        /// }
        /// 
        /// FUNCTION Get_Remote_Host()
        /// {
        ///     if(SocketGetStatus(Client1) = SOCKET_STATUS_CONNECTED)
        ///     {
        ///         SocketSend(Client1, "A") ;
        ///         Wait (10000)	// Wait 10 seconds
        /// 	    {
        /// 	    	if(SocketReceive(Client1, RxStr, 50) > 0)
        /// 	    		print("Client%i Received : %s\r\n", Client1, RxStr) ;
        /// 	    }
        /// 	    SocketDisconnectClient(Client1) ;
        ///     }
        /// }
        /// </example>
        public static short SocketDisconnectClient(Crestron.Logos.SplusObjects.SplusTcpClient Client)
        {
            return (Client.Disconnect());
        }

        /// <summary>
        /// Starts listening for incoming connections.
        /// </summary>
        /// <param name="Server">The server socket.</param>
        /// <param name="Address">The IP address to listen on. Must be in the form "xxx.xxx.xxx.xxx, *". * Designates all interfaces.</param>
        /// <param name="Port">The port to listen on.</param>
        /// <returns>Returns a SocketIPEventResponse or one of the zero or negative values listed above.</returns>
        /// <example>
        /// This example demonstrates how to set up a TCP IP Server and how to check the connection status of a server.
        ///
        /// DEFINE_TCP_SERVER
        /// TCP_SERVER Server1;
        /// 
        /// DIGITAL_INPUT Button;
        /// STRING_OUTPUT Status;
        /// 
        /// PUSH Button
        /// {
        ///     // Start listening for connections
        ///     if( SocketGetStatus(Server1) == SOCKET_STATUS_LISTEN_STATE )
        ///         Socketserverstoplisten(Server1);
        /// 
        ///     SocketServerStartListen(Server1, "*", 5000);
        /// }
        /// 
        /// CHANGE Status
        /// {
        ///     SELECT Status;
        ///     CASE SOCKET_STATUS_WAITING: Status = "Waiting";
        ///     CASE SOCKET_STATUS_LISTEN_STATE: Status = "Listen";
        ///     CASE SOCKET_STATUS_CONNECTED: Status = "Connected";
        ///     CASE SOCKET_INVALID_PARAMETER: Status = "Invalid Parameter";
        ///     CASE SOCKET_ALREADY_EXISTS: Status = "Already Exists";
        ///     CASE SOCKET_SERVER_FAILED_TO_EXIST: Status = "Failed";
        ///     CASE SOCKET_SERVER_NOT_LISTENING: Status = "Not Listening";
        ///     DEFAULT: Status = ITOA(Status);
        /// }
        /// </example>
        public static short SocketServerStartListen(Crestron.Logos.SplusObjects.SplusTcpServer Server, CrestronString Address, ushort Port)
        {
             return (Server.StartListening (Address, Port));
        }

        /// <summary>
        /// Starts listening for incoming connections.
        /// </summary>
        /// <param name="Server">The server socket.</param>
        /// <param name="Address">The IP address to listen on. Must be in the form "xxx.xxx.xxx.xxx, *". * Designates all interfaces.</param>
        /// <param name="Port">The port to listen on.</param>
        /// <returns>Returns a SocketIPEventResponse or one of the zero or negative values listed above.</returns>
        /// <example>
        /// This example demonstrates how to set up a TCP IP Server and how to check the connection status of a server.
        ///
        /// DEFINE_TCP_SERVER
        /// TCP_SERVER Server1;
        /// 
        /// DIGITAL_INPUT Button;
        /// STRING_OUTPUT Status;
        /// 
        /// PUSH Button
        /// {
        ///     // Start listening for connections
        ///     if( SocketGetStatus(Server1) == SOCKET_STATUS_LISTEN_STATE )
        ///         Socketserverstoplisten(Server1);
        /// 
        ///     SocketServerStartListen(Server1, "*", 5000);
        /// }
        /// 
        /// CHANGE Status
        /// {
        ///     SELECT Status;
        ///     CASE SOCKET_STATUS_WAITING: Status = "Waiting";
        ///     CASE SOCKET_STATUS_LISTEN_STATE: Status = "Listen";
        ///     CASE SOCKET_STATUS_CONNECTED: Status = "Connected";
        ///     CASE SOCKET_INVALID_PARAMETER: Status = "Invalid Parameter";
        ///     CASE SOCKET_ALREADY_EXISTS: Status = "Already Exists";
        ///     CASE SOCKET_SERVER_FAILED_TO_EXIST: Status = "Failed";
        ///     CASE SOCKET_SERVER_NOT_LISTENING: Status = "Not Listening";
        ///     DEFAULT: Status = ITOA(Status);
        /// }
        /// </example>
        public static short SocketServerStartListen(Crestron.Logos.SplusObjects.SplusTcpServer Server, string Address, ushort Port)
        {
            return (Functions.SocketServerStartListen(Server, new CrestronString(Address,Server.m_Owner), Port));
        }

        /// <summary>
        /// Closes the specified active TCP Server socket.
        /// </summary>
        /// <param name="Server">The specified active TCP Server socket.</param>
        /// <returns>Returns SOCKET_OK if no errors are encountered, otherwise returns an error indicator.</returns>
        /// <example>
        /// This example demonstrates how to set up a TCP IP Server and how to check the connection status of a server.
        ///
        /// DEFINE_TCP_SERVER
        /// TCP_SERVER Server1;
        /// 
        /// DIGITAL_INPUT Button;
        /// STRING_OUTPUT Status;
        /// 
        /// PUSH Button
        /// {
        ///     // Start listening for connections
        ///     if( SocketGetStatus(Server1) == SOCKET_STATUS_LISTEN_STATE )
        ///         Socketserverstoplisten(Server1);
        /// 
        ///     SocketServerStartListen(Server1, "*", 5000);
        /// }
        /// 
        /// CHANGE Status
        /// {
        ///     SELECT Status;
        ///     CASE SOCKET_STATUS_WAITING: Status = "Waiting";
        ///     CASE SOCKET_STATUS_LISTEN_STATE: Status = "Listen";
        ///     CASE SOCKET_STATUS_CONNECTED: Status = "Connected";
        ///     CASE SOCKET_INVALID_PARAMETER: Status = "Invalid Parameter";
        ///     CASE SOCKET_ALREADY_EXISTS: Status = "Already Exists";
        ///     CASE SOCKET_SERVER_FAILED_TO_EXIST: Status = "Failed";
        ///     CASE SOCKET_SERVER_NOT_LISTENING: Status = "Not Listening";
        ///     DEFAULT: Status = ITOA(Status);
        /// }
        /// </example>
        public static short SocketServerStopListen(Crestron.Logos.SplusObjects.SplusTcpServer Server)
        {
            return (Server.StopListening());
        }

        /// <summary>
        /// Disables a UDP socket, turning it off and freeing its allocated memory.
        /// </summary>
        /// <param name="UdpSocket">The UDP socket to disable.</param>
        /// <returns>Socket status indicator. Returns 0 if successful, some value less than 0 if failure.</returns>
        public static short SocketUDP_Disable(Crestron.Logos.SplusObjects.SplusUdpSocket UdpSocket)
        {
            return ((short)(UdpSocket.Disable()));
        }

        /// <summary>
        /// Enables a UDP socket.
        /// </summary>
        /// <param name="UdpSocket">The UDP socket to enable. Must be dimensioned in the User Variables section of the code editor "UDP_SOCKET MyCode2;".</param>
        /// <param name="Address">IP Address of the machine from which the UDP messages are to be sent or received. Bind to All interfaces ("0.0.0.0"), a loopback interface ("127.0.0.1"), or a local IP ("203.0.113.15").</param>
        /// <param name="Port">The port on which UDP messages are to be sent or received.</param>
        /// <returns>Socket status indicator. Returns 0 if successful, some value less than 0 if failure.</returns>
        public static short SocketUDP_Enable(Crestron.Logos.SplusObjects.SplusUdpSocket UdpSocket, CrestronString Address, ushort Port)
        {
            return ((short)(UdpSocket.Enable(Address, Port)));
        }

        /// <summary>
        /// Enables a UDP socket.
        /// </summary>
        /// <param name="UdpSocket">The UDP socket to enable. Must be dimensioned in the User Variables section of the code editor "UDP_SOCKET MyCode2;".</param>
        /// <param name="Address">IP Address of the machine from which the UDP messages are to be sent or received. Bind to All interfaces ("0.0.0.0"), a loopback interface ("127.0.0.1"), or a local IP ("203.0.113.15").</param>
        /// <param name="Port">The port on which UDP messages are to be sent or received.</param>
        /// <returns>Socket status indicator. Returns 0 if successful, some value less than 0 if failure.</returns>
        public static short SocketUDP_Enable(Crestron.Logos.SplusObjects.SplusUdpSocket UdpSocket, string Address, ushort Port)
        {
            return (Functions.SocketUDP_Enable(UdpSocket, new CrestronString(Address, UdpSocket.m_Owner), Port));
        }

        /// <summary>
        /// Sends a string through the specified socket to the server.
        /// </summary>
        /// <param name="Server">The server socket.</param>
        /// <param name="TxString">string to transmit. May be a literal or variable of CrestronString or string type.</param>
        /// <returns>The number of bytes actually sent.</returns>
        /// <example>
        /// This example demonstrates how to set up a TCP IP Server and send data to the client.
        ///
        /// DEFINE_TCP_SERVER
        /// TCP_SERVER Server1;
        /// 
        /// DIGITAL_INPUT Button;
        /// STRING TxStr[10] ;
        /// 
        /// PUSH Button
        /// {
        /// 	Socketsend(Server1, "ABCD") ;	// send a string to all connected clients
        /// 	TxStr = "Test" ;				// or
        /// 	Socketsend(Server1, TxStr) ;	// The same as above.
        /// }
        /// </example>
        public static short SocketSend(Crestron.Logos.SplusObjects.SplusTcpServer Server, CrestronString TxString)
        {
            return (Server.Send (TxString));
        }

        /// <summary>
        /// Sends a string through the specified socket to the server.
        /// </summary>
        /// <param name="Server">The server socket.</param>
        /// <param name="TxString">string to transmit. May be a literal or variable of CrestronString or string type.</param>
        /// <returns>The number of bytes actually sent.</returns>
        /// <example>
        /// This example demonstrates how to set up a TCP IP Server and send data to the client.
        ///
        /// DEFINE_TCP_SERVER
        /// TCP_SERVER Server1;
        /// 
        /// DIGITAL_INPUT Button;
        /// STRING TxStr[10] ;
        /// 
        /// PUSH Button
        /// {
        /// 	Socketsend(Server1, "ABCD") ;	// send a string to all connected clients
        /// 	TxStr = "Test" ;				// or
        /// 	Socketsend(Server1, TxStr) ;	// The same as above.
        /// }
        /// </example>
        public static short SocketSend(Crestron.Logos.SplusObjects.SplusTcpServer Server, string TxString)
        {
            return (Functions.SocketSend(Server, new CrestronString(TxString, Server.m_Owner)));
        }

        /// <summary>
        /// Sends a string through a specified socket to Server.
        /// </summary>
        /// <param name="Client">The client socket.</param>
        /// <param name="TxString">string to transmit. May be a literal or variable of CrestronString or string type.</param>
        /// <returns>The number of bytes actually sent.</returns>
        /// <example>
        /// This example demonstrates how to create a TCP IP Client and how to send or receive data from a server.
        ///
        /// DEFINE_TCP_CLIENT
        /// TCP_CLIENT Client1;
        /// 
        /// DIGITAL_INPUT Button1;
        /// STRING RxStr[50] ;
        /// 
        /// PUSH Button1
        /// {
        ///     // if a connection to the server is already active close it first before opening a new one
        /// 	if(SocketGetStatus(Client1) == SOCKET_STATUS_CONNECTED)
        /// 		SocketDisconnectClient(Client1) ;
        /// 
        /// 	SocketConnectClient(Client1, "203.0.113.24", 5, 0) ;
        /// 	SocketSend(Client1, "A") ;
        /// }
        /// 
        /// Wait(200)
        /// {
        /// 	if(SocketReceive(Client1, RxStr, 50) > 0)
        /// 		print("Client Received : %s\r\n", RxStr) ; // close the connection after one send/receive
        /// 		SocketDisconnectClient(Client1) ;
        /// }
        /// </example>
        public static short SocketSend(Crestron.Logos.SplusObjects.SplusTcpClient Client, CrestronString TxString)
        {
            return (Client.Send(TxString));
        }

        /// <summary>
        /// Sends a string through a specified socket to Server.
        /// </summary>
        /// <param name="Client">The client socket.</param>
        /// <param name="TxString">string to transmit. May be a literal or variable of CrestronString or string type.</param>
        /// <returns>The number of bytes actually sent.</returns>
        /// <example>
        /// This example demonstrates how to create a TCP IP Client and how to send or receive data from a server.
        ///
        /// DEFINE_TCP_CLIENT
        /// TCP_CLIENT Client1;
        /// 
        /// DIGITAL_INPUT Button1;
        /// STRING RxStr[50] ;
        /// 
        /// PUSH Button1
        /// {
        ///     // if a connection to the server is already active close it first before opening a new one
        /// 	if(SocketGetStatus(Client1) == SOCKET_STATUS_CONNECTED)
        /// 		SocketDisconnectClient(Client1) ;
        /// 
        /// 	SocketConnectClient(Client1, "203.0.113.24", 5, 0) ;
        /// 	SocketSend(Client1, "A") ;
        /// }
        /// 
        /// Wait(200)
        /// {
        /// 	if(SocketReceive(Client1, RxStr, 50) > 0)
        /// 		print("Client Received : %s\r\n", RxStr) ; // close the connection after one send/receive
        /// 		SocketDisconnectClient(Client1) ;
        /// }
        /// </example>
        public static short SocketSend(Crestron.Logos.SplusObjects.SplusTcpClient Client, string TxString)
        {
            return (Functions.SocketSend(Client, new CrestronString(TxString, Client.m_Owner)));
        }

        /// <summary>
        /// Sends a string through a UDP socket.
        /// </summary>
        /// <param name="UdpSocket">The UDP socket to send messages through. Must be defined in the User Variables section of the code editor "UDP_SOCKET MyCode2;".</param>
        /// <param name="TxString">the string data to send. If this is an empty string (i.e. ""), a NULL character will be transmitted.</param>
        /// <returns>The number of bytes sent.</returns>
        /// <example>
        /// Send 14 bytes from M_Code (Now This is an AMX String). to 192.168.15.12 through port 1500. Note: this example is taken from a program which has several UDP sockets defined as type UDP_SOCKET.
        /// The socket to send through must first be enabled. 
        /// 
        /// Socket_UDP_Enable(M_Code2, "10.0.0.21", 1500) ;
        /// 
        /// if(Socket_UDP_Send(M_Code2,"Now This is an AMX String.\r\n") > 0)
        /// {
        /// 	SocketUdpSendMsgTxt = "Message Sent" ;
        ///    }
        ///     
        /// // Now disable the socket.
        /// 
        /// Socket_UDP_Disable(M_Code2) ;
        /// </example>
        public static short SocketSend(Crestron.Logos.SplusObjects.SplusUdpSocket UdpSocket, CrestronString TxString)
        {
            return ((short)(UdpSocket.Send (TxString)));
        }

        /// <summary>
        /// Sends a string through a UDP socket.
        /// </summary>
        /// <param name="UdpSocket">The UDP socket to send messages through. Must be defined in the User Variables section of the code editor "UDP_SOCKET MyCode2;".</param>
        /// <param name="TxString">the string data to send. If this is an empty string (i.e. ""), a NULL character will be transmitted.</param>
        /// <returns>The number of bytes sent.</returns>
        /// <example>
        /// Send 14 bytes from M_Code (Now This is an AMX String). to 192.168.15.12 through port 1500. Note: this example is taken from a program which has several UDP sockets defined as type UDP_SOCKET.
        /// The socket to send through must first be enabled. 
        /// 
        /// Socket_UDP_Enable(M_Code2, "10.0.0.21", 1500) ;
        /// 
        /// if(Socket_UDP_Send(M_Code2,"Now This is an AMX String.\r\n") > 0)
        /// {
        /// 	SocketUdpSendMsgTxt = "Message Sent" ;
        ///    }
        ///     
        /// // Now disable the socket.
        /// 
        /// Socket_UDP_Disable(M_Code2) ;
        /// </example>
        public static short SocketSend(Crestron.Logos.SplusObjects.SplusUdpSocket UdpSocket, string TxString)
        {
            return (Functions.SocketSend(UdpSocket, new CrestronString(TxString, UdpSocket.m_Owner)));
        }

        /// <summary>
        /// Retrieves the socket status of the specified Client socket.
        /// </summary>
        /// <param name="Client">The client socket.</param>
        /// <returns>Socket status indicator from SocketIPEventResponses.</returns>
        /// <example>
        /// This example shows how a TCP Client is used to connect to a remote host.
        ///
        /// DEFINE_TCP_CLIENT
        /// TCP_CLIENT Client1;
        /// 
        /// FUNCTION Connect_To_Host()
        /// {
        ///     if(SocketGetStatus(Client1) = SOCKET_STATUS_CONNECTED)
        /// 	    SocketDisconnectClient(Client1) ;
        /// 
        ///     SocketConnectClient(Client1, "192.168.1.168", 2000, 0);
        /// }
        /// </example>
        public static short SocketGetStatus(Crestron.Logos.SplusObjects.SplusTcpClient Client)
        {
            return (Client.SocketStatus);
        }

        /// <summary>
        /// Retrieves the socket status of the specified Server socket.
        /// </summary>
        /// <param name="Server">The server socket.</param>
        /// <returns>Returns a SocketIPEventResponse or one of the zero or negative values listed above.</returns>
        /// <example>
        /// This example demonstrates how to set up a TCP IP Server and how to check the connection status of a server.
        ///
        /// DEFINE_TCP_SERVER
        /// TCP_SERVER Server1;
        /// 
        /// DIGITAL_INPUT Button;
        /// STRING_OUTPUT Status;
        /// 
        /// PUSH Button
        /// {
        ///     // Start listening for connections
        ///     if( SocketGetStatus(Server1) == SOCKET_STATUS_LISTEN_STATE )
        ///         Socketserverstoplisten(Server1);
        /// 
        ///     SocketServerStartListen(Server1, "*", 5000);
        /// }
        /// 
        /// CHANGE Status
        /// {
        ///     SELECT Status;
        ///     CASE SOCKET_STATUS_WAITING: Status = "Waiting";
        ///     CASE SOCKET_STATUS_LISTEN_STATE: Status = "Listen";
        ///     CASE SOCKET_STATUS_CONNECTED: Status = "Connected";
        ///     CASE SOCKET_INVALID_PARAMETER: Status = "Invalid Parameter";
        ///     CASE SOCKET_ALREADY_EXISTS: Status = "Already Exists";
        ///     CASE SOCKET_SERVER_FAILED_TO_EXIST: Status = "Failed";
        ///     CASE SOCKET_SERVER_NOT_LISTENING: Status = "Not Listening";
        ///     DEFAULT: Status = ITOA(Status);
        /// }
        /// </example>
        public static short SocketGetStatus(Crestron.Logos.SplusObjects.SplusTcpServer Server)
        {
            return (Server.SocketStatus);
        }

        /// <summary>
        /// Retrieves the port number of the specified Client socket.
        /// </summary>
        /// <param name="Client">The client socket.</param>
        /// <returns>The port number last assigned to the client.</returns>
        /// <example>
        /// This example demonstrates how to set up a TCP IP Client and how to send or read data from the server.
        ///
        /// DEFINE_TCP_CLIENT
        /// TCP_CLIENT Client1;
        /// 
        /// DIGITAL_INPUT Connect;
        /// DIGITAL_INPUT Send;
        /// DIGITAL_INPUT Disconnect;
        /// STRING_OUTPUT Status;
        /// STRING_OUTPUT RecString;
        /// 
        /// PUSH Connect
        /// {
        ///     SocketConnectClient(Client1, "192.168.15.24", 5000, 0);
        /// }
        /// 
        /// PUSH Send
        /// {
        ///     SocketSend(Client1, "Test String!");
        /// }
        /// 
        /// PUSH Disconnect
        /// {
        ///     SocketDisconnectClient(Client1);
        /// }
        /// 
        /// CHANGE Status
        /// {
        ///     SELECT Status;
        ///     CASE SOCKET_STATUS_WAITING: Status = "Waiting";
        ///     CASE SOCKET_STATUS_LISTEN_STATE: Status = "Listen";
        ///     CASE SOCKET_STATUS_CONNECTED: Status = "Connected";
        ///     CASE SOCKET_INVALID_PARAMETER: Status = "Invalid Parameter";
        ///     CASE SOCKET_ALREADY_EXISTS: Status = "Already Exists";
        ///     CASE SOCKET_SERVER_FAILED_TO_EXIST: Status = "Failed";
        ///     CASE SOCKET_SERVER_NOT_LISTENING: Status = "Not Listening";
        /// DEFAULT: Status = ITOA(Status) + " Port: " + ITOA(SocketGetPortNumber(Client1));
        /// }
        /// </example>
        public static int SocketGetPortNumber(Crestron.Logos.SplusObjects.SplusTcpClient Client)
        {
            return (Client.NetworkDriver.PortNumber);
        }

        /// <summary>
        /// Retrieves the port number of the specified Server socket.
        /// </summary>
        /// <param name="Server">The specified Server socket.</param>
        /// <returns>The port number that the server is attached to.</returns>
        public static int SocketGetPortNumber(Crestron.Logos.SplusObjects.SplusTcpServer Server)
        {
            return (Server.NetworkDriver.PortNumber);
        }

        /// <summary>
        /// Retrieves the port number of the specified UDP socket.
        /// </summary>
        /// <param name="UdpSocket">The specified UDP socket from which to retrieve the port number.</param>
        /// <returns>The port number last assigned to the socket.</returns>
        public static int SocketGetPortNumber(Crestron.Logos.SplusObjects.SplusUdpSocket UdpSocket)
        {
            // The port is read through the TalsavoUDPServer type. This cast throws
            // InvalidCastException if the driver is any other type.
            return (((TalsavoUDPServer)UdpSocket.NetworkDriver).PortNumber);
        }

        /// <summary>
        /// For server socket only. Call this function after a new client has connected to determine the address of the new connection.
        /// </summary>
        /// <param name="Server">The server socket.</param>
        /// <param name="Address">IP address of remote client (can also be specified as a 16 element byte array).</param>
        public static short SocketGetRemoteIPAddress(Crestron.Logos.SplusObjects.SplusTcpServer Server, ref CrestronString Address)
        {
            return (Server.GetRemoteAddress (ref Address));
        }

        /// <summary>
        /// For server socket only. Call this function after a new client has connected to determine the address of the new connection.
        /// </summary>
        /// <param name="Server">The server socket.</param>
        /// <param name="Address">IP address of remote client (can also be specified as a CrestronString or 16 element byte array).</param>
        public static short SocketGetRemoteIPAddress(Crestron.Logos.SplusObjects.SplusTcpServer Server, ref string Address)
        {
            // The 256-character buffer receives the address, which is then copied out to the
            // string reference.
            CrestronString tempString = new CrestronString(256, Server.m_Owner);
            short retVal = Functions.SocketGetRemoteIPAddress(Server, ref tempString);
            Address = tempString.ToString();
            return retVal;
        }

        /// <summary>
        /// For client socket only. Call after socketConnectClient() to get the IP address and port number of the destination.
        /// </summary>
        /// <param name="Client">The client socket.</param>
        /// <param name="Address">IP address of remote server (can also be specified as a 16 element byte array).</param>
        public static short SocketGetRemoteIPAddress(Crestron.Logos.SplusObjects.SplusTcpClient Client, ref CrestronString Address)
        {
            return (Client.GetRemoteAddress(ref Address));
        }

        /// <summary>
        /// For client socket only. Call after socketConnectClient() to get the IP address and port number of the destination.
        /// </summary>
        /// <param name="Client">The client socket.</param>
        /// <param name="Address">IP address of remote server (can also be specified as a CrestronString or 16 element byte array).</param>
        public static short SocketGetRemoteIPAddress(Crestron.Logos.SplusObjects.SplusTcpClient Client, ref string Address)
        {
            CrestronString tempString = new CrestronString(256, Client.m_Owner);
            short retVal = Functions.SocketGetRemoteIPAddress(Client, ref tempString);
            Address = tempString.ToString();
            return retVal;
        }

        /// <summary>
        /// For server socket only. Call this function after a new client has connected to determine the address of the new connection.
        /// </summary>
        /// <param name="Server">The server socket.</param>
        /// <param name="Address">IP address of remote client (can also be specified as a 16 element byte array).</param>
        public static short SocketGetAddressAsRequested(Crestron.Logos.SplusObjects.SplusTcpServer Server, ref CrestronString Address)
        {
            return SocketGetRemoteIPAddress(Server, ref Address);
        }

        /// <summary>
        /// For server socket only. Call this function after a new client has connected to determine the address of the new connection.
        /// </summary>
        /// <param name="Server">The server socket.</param>
        /// <param name="Address">IP address of remote client (can also be specified as a CrestronString or 16 element byte array).</param>
        public static short SocketGetAddressAsRequested(Crestron.Logos.SplusObjects.SplusTcpServer Server, ref string Address)
        {
            CrestronString tempString = new CrestronString(256, Server.m_Owner);
            // This goes through SocketGetRemoteIPAddress, so for a server the address "as
            // requested" is the remote client address.
            short retVal = Functions.SocketGetRemoteIPAddress(Server, ref tempString);
            Address = tempString.ToString();
            return retVal;
        }

        /// <summary>
        /// For client socket only. Call after socketConnectClient() to get the IP address of as it was requested in the socketConnectClient call.
        /// </summary>
        /// <param name="Client">The client socket.</param>
        /// <param name="Address">IP address of remote client (can also be specified as a 16 element byte array).</param>
        public static short SocketGetAddressAsRequested(Crestron.Logos.SplusObjects.SplusTcpClient Client, ref CrestronString Address)
        {
            return (Client.GetAddressAsRequested(ref Address));
        }

        /// <summary>
        /// For client socket only. Call after socketConnectClient() to get the IP address of as it was requested in the socketConnectClient call.
        /// </summary>
        /// <param name="Client">The client socket.</param>
        /// <param name="Address">IP address of remote client (can also be specified as a CrestronString or 16 element byte array).</param>
        public static short SocketGetAddressAsRequested(Crestron.Logos.SplusObjects.SplusTcpClient Client, ref string Address)
        {
            CrestronString tempString = new CrestronString(256, Client.m_Owner);
            short retVal = Functions.SocketGetAddressAsRequested(Client, ref tempString);
            Address = tempString.ToString();
            return retVal ;
        }

        /// <summary>
        /// For UDP socket only. Call this function after a new client has attempted to connect to determine the address of the new or existing connection.
        /// </summary>
        /// <param name="UdpSocket">The UDP socket.</param>
        /// <param name="Address">IP address of remote UDP socket (can also be specified as a 16 element byte array).</param>
        public static short SocketGetSenderIPAddress(Crestron.Logos.SplusObjects.SplusUdpSocket UdpSocket, ref CrestronString Address)
        {
            return UdpSocket.GetSenderIPAddress(ref Address);
        }

        /// <summary>
        /// For UDP socket only. Call this function after a new client has attempted to connect to determine the address of the new or existing connection.
        /// </summary>
        /// <param name="UdpSocket">The UDP socket.</param>
        /// <param name="Address">IP address of remote UDP socket (can also be specified as a CrestronString or 16 element byte array).</param>
        public static short SocketGetSenderIPAddress(Crestron.Logos.SplusObjects.SplusUdpSocket UdpSocket, ref string Address)
        {
            CrestronString tempString = new CrestronString(256, UdpSocket.m_Owner);
            short retVal = Functions.SocketGetSenderIPAddress(UdpSocket, ref tempString);
            Address = tempString.ToString();
            return retVal;
        }

        /// <summary>
        /// Determines if the socket has been configured to send packets to a broadcast address (as defined by RFC 1700).
        /// </summary>
        /// <param name="UdpSocket">The UDP socket to check.</param>
        /// <returns>Response code. Returns true if socket is has been configured to allow sending packets to a broadcast address, false otherwise.</returns>
        public static short SocketIsBroadcast(Crestron.Logos.SplusObjects.SplusUdpSocket UdpSocket)
        {
            return ((short)(UdpSocket.IsBroadcast()));
        }

        /// <summary>
        /// Determines if the socket has been configured to send packets to a multicast address (as defined by RFC 1700).
        /// </summary>
        /// <param name="UdpSocket">The UDP socket to check.</param>
        /// <returns>Response code. Returns true if socket is has been configured to allow sending packets to a multicast address, false otherwise.</returns>
        public static short SocketIsMulticast(Crestron.Logos.SplusObjects.SplusUdpSocket UdpSocket)
        {
            return ((short)(UdpSocket.IsMulticast()));
        }
        /// <summary>
        /// Return a the error info text of an exception's error body.
        /// </summary>
        /// <param name="except">Last exception.</param>
        /// <returns>String with the text from the error body.</returns>
        public static string GetExceptionMessage(Crestron.Logos.SplusObjects.SimplPlusException except)
        {
            return except.ErrorMessage;
        }
        /// <summary>
        /// Return the Error code/number of an exception's error body.
        /// </summary>
        /// <param name="except">Last exception.</param>
        /// <returns>Integer value with a number of the error.</returns>
        public static int GetExceptionCode(Crestron.Logos.SplusObjects.SimplPlusException except)
        {
            return except.ErrorCode;
        }
    }

}
