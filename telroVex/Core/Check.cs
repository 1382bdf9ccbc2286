/*
 * Validates text parameters: each method returns the trimmed text or throws an exception whose
 * message names the problem. The numeric checks first call ConvInt or ConvDouble, which test the
 * text with StrUtil and return it trimmed. They then parse that trimmed text again to compare it
 * with zero or a cutoff. No state is kept, so the methods can be called in any order or chained,
 * e.g. TextLen on the result of BlankText.
 */
using System;

using telroVex.Core;

namespace telroVex.Core
{
	/// <summary>
	/// 入力値をチェックする
	/// </summary>
	public class Check
	{
		/// <summary>エラー表示の頭にパラメータ名を付ける</summary>
		/// <param name="paramName">パラメータ名（エラー表示に使用）</param>
		/// <returns>パラメータ名を示すメッセージの頭</returns>
		public static string MsgParam( string paramName )
		{
			// Wraps the name in brackets with a trailing space, e.g. "size" gives "[size] ".
			return "[" + paramName + "] ";
		}

		/// <summary>ファイルが存在するか</summary>
		/// <param name="paramName">パラメータ名（エラー表示に使用）</param>
		/// <param name="fileName">チェックしたいファイル名</param>
		public static void FileExist( string paramName, string fileName )
		{
			// Only existence at the moment of the call is tested; the file is not opened, and a
			// missing file throws ArgumentException carrying paramName.
			if( ! System.IO.File.Exists( fileName ) )
			{
				throw new ArgumentException( "ファイルが存在しません。 "
					+ "file = " + fileName, paramName );
			}
		}

		/// <summary>テキストが入っているか</summary>
		/// <param name="paramName">パラメータ名（エラー表示に使用）</param>
		/// <param name="value">チェックしたい文字列</param>
		/// <returns>左右空白文字を削除した文字列を戻す</returns>
		public static string BlankText( string paramName, string value )
		{
			// value must not be null, as Trim is called on it; text of only whitespace, e.g. "  ",
			// counts as blank.
			if( value.Trim() == "" )
			{
				throw new ArgumentException( "パラメータを入力してください", paramName );
			}
			return value.Trim();
		}

		/// <summary>テキストの長さが制限以下か</summary>
		/// <param name="paramName">パラメータ名（エラー表示に使用）</param>
		/// <param name="value">チェックしたい文字列</param>
		/// <param name="len">制限で来る長さ</param>
		/// <returns>左右空白文字を削除した文字列を戻す</returns>
		public static string TextLen( string paramName, string value, int len )
		{
			// Length is measured after trimming, so "  abc  " with len 3 passes and "abc" is
			// returned.
			if(value.Trim().Length > len )
			{
				throw new ArgumentException( "パラメータは" + len.ToString() + "文字以内にしてください", paramName );
			}
			return value.Trim();
		}

		/// <summary>テキストがint型にできるか</summary>
		/// <param name="paramName">パラメータ名（エラー表示に使用）</param>
		/// <param name="value">チェックしたい文字列</param>
		/// <returns>左右空白文字を削除した文字列を戻す</returns>
		public static string ConvInt( string paramName, string value )
		{
			int v = 0;
			// The parsed v is discarded; only the result of StrUtil.TryStrToInt decides, and
			// callers that need the number parse the returned text again.
			if( ! StrUtil.TryStrToInt( value, ref v  ) )
			{
				throw new ArgumentException( "パラメータは整数を入力してください。 "
					+ "value = " + value , paramName );
			}
			return value.Trim();
		}

		/// <summary>テキストがint型にできるか　0以上の場合 ＝正の数である</summary>
		/// <param name="paramName">パラメータ名（エラー表示に使用）</param>
		/// <param name="value">チェックしたい文字列</param>
		/// <returns>左右空白文字を削除した文字列を戻す</returns>
		public static string ConvIntPosWith0( string paramName, string value )
		{
			try
			{
				// ConvInt throws first for non-integer text, so int.Parse here only sees text that
				// passed it; "0" passes and "-1" is rejected.
				int num = int.Parse( ConvInt( paramName, value ) );
				if( num < 0 )
				{
					throw new ArgumentException( "パラメータは正の数(≧0)を入力してください。 "
						+ "value = " + value, paramName );
				}
				return value.Trim();
			}
			catch( Exception ex )
			{
				// Every exception, from ConvInt, int.Parse or the range test, is passed on to the
				// caller.
				throw ex;
			}
		}

		/// <summary>テキストがint型にできるか　1以上の場合 ＝ 非正の数でなく、0より大きい</summary>
		/// <param name="paramName">パラメータ名（エラー表示に使用）</param>
		/// <param name="value">チェックしたい文字列</param>
		/// <returns>左右空白文字を削除した文字列を戻す</returns>
		public static string ConvIntPos( string paramName, string value )
		{
			try
			{
				int num = int.Parse( ConvInt( paramName, value ) );
				// Unlike ConvIntPosWith0, zero is rejected here: "0" throws and "1" passes.
				if( num <= 0 )
				{
					throw new ArgumentException( "パラメータは正の数(>0)を入力してください。 "
						+ "value = " + value, paramName );
				}
				return value.Trim();
			}
			catch( Exception ex )
			{
				throw ex;
			}
		}
		/// <summary>テキストがint型にできるか　cutoffの数字以上か？</summary>
		/// <param name="paramName">パラメータ名（エラー表示に使用）</param>
		/// <param name="value">チェックしたい文字列</param>
		/// <param name="cutoff">下限値</param>
		/// <returns>左右空白文字を削除した文字列を戻す</returns>
		public static string ConvIntAbove( string paramName, string value, string cutoff )
		{
			try
			{
				int size = int.Parse( ConvInt( paramName, value ) );
				// The cutoff is checked under its own parameter name 下限値, so a non-integer cutoff
				// is reported under that name rather than paramName.
				int cut = int.Parse( ConvInt( "下限値", cutoff ) );

				// A value equal to the cutoff passes, e.g. value "5" with cutoff "5".
				if( size < cut )
				{
					// This failure throws a plain Exception with no ParamName, unlike the
					// ArgumentException thrown by the other checks.
					throw new Exception( "パラメータは" + cutoff + "以上を入力してください。 "
						+ "value = " + value );
				}

				return value.Trim();
			}
			catch( Exception ex )
			{
				throw ex;
			}
		}


		/// <summary>テキストが double型にできるか</summary>
		/// <param name="paramName">パラメータ名（エラー表示に使用）</param>
		/// <param name="value">チェックしたい文字列</param>
		/// <returns>左右空白文字を削除した文字列を戻す</returns>
		public static string ConvDouble( string paramName, string value )
		{
			double v = 0.0;
			// As in ConvInt, the parsed v is discarded and callers parse the returned trimmed text
			// again.
			if( !StrUtil.TryStrToDouble( value, ref v ) )
			{
				throw new ArgumentException( "パラメータは数値を入力してください。 "
					+ "value = " + value , paramName );
			}
			return value.Trim();
		}


		/// <summary>テキストがdouble型にできるか　0以上の場合 ＝正の数である</summary>
		/// <param name="paramName">パラメータ名（エラー表示に使用）</param>
		/// <param name="value">チェックしたい文字列</param>
		/// <returns>左右空白文字を削除した文字列を戻す</returns>
		public static string ConvDoublePosWith0( string paramName, string value )
		{
			try
			{
				double num = double.Parse( ConvDouble( paramName, value ) );
				// Zero passes and "-0.5" throws.
				if( num < 0 )
				{
					throw new ArgumentException( "パラメータは正の数(≧0)を入力してください。 "
						+ "value = " + value, paramName );
				}
				return value.Trim();
			}
			catch( Exception ex )
			{
				throw ex;
			}
		}

		/// <summary>テキストがdouble型にできるか　0超の場合 ＝ 正の数である</summary>
		/// <param name="paramName">パラメータ名（エラー表示に使用）</param>
		/// <param name="value">チェックしたい文字列</param>
		/// <returns>左右空白文字を削除した文字列を戻す</returns>
		public static string ConvDoublePos( string paramName, string value )
		{
			try
			{
				double num = double.Parse( ConvDouble( paramName, value ) );
				// Any value at or below zero throws, so "0" fails while "0.001" passes.
				if( num <= 0 )
				{
					throw new ArgumentException( "パラメータは正の数(>0)を入力してください。 "
						+ "value = " + value, paramName );
				}
				return value.Trim();
			}
			catch( Exception ex )
			{
				throw ex;
			}
		}

		/// <summary>テキストがdouble型にできるか　cutoffの数字以上か？</summary>
		/// <param name="paramName">パラメータ名（エラー表示に使用）</param>
		/// <param name="value">チェックしたい文字列</param>
		/// <param name="cutoff">下限値</param>
		/// <returns>左右空白文字を削除した文字列を戻す</returns>
		public static string ConvDoubleAbove( string paramName, string value, string cutoff )
		{
			try
			{
				double size = double.Parse( ConvDouble( paramName, value ) );
				// The cutoff is validated as a number under the name 下限値 before the comparison.
				double cut = double.Parse( ConvDouble( "下限値", cutoff ) );

				// As in the integer version, "2.5" with cutoff "2.5" passes.
				if( size < cut )
				{
					// As in the integer version, this throws a plain Exception without ParamName.
					throw new Exception( "パラメータは" + cutoff + "以上を入力してください。 "
						+ "value = " + value );
				}

				return value.Trim();
			}
			catch( Exception ex )
			{
				throw ex;
			}
		}
	}
}
