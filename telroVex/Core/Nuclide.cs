/*
 * Represents a nuclide keyed by an integer packed as element*10000 + mass*10 + isomer, along with
 * its half-life and lists of emitted radiation energies. NameToNo and Name2ToNo parse two text
 * forms into that number using Element.IndexOf. NoToName1 rebuilds the hyphenated form, and
 * NoSplit unpacks the number. Equality and hashing use only the number, so nuclides match in
 * collections regardless of half-life or radiation data.
 */
using System;
using System.Collections.Generic;

using telroVex.Core;

namespace telroVex.Core
{
	/// <summary>核種情報</summary>
	public class Nuclide
	{
		/// <summary>核種番号 ＝ 元素番号*10000 + 質量数*10 + 異性体番号</summary>
		public int No;

		/// <summary>整数値で生成</summary>
		/// <param name="nNo">核種番号</param>
		public Nuclide( int nNo )
		{
			No = nNo;
		}

		/// <summary>半減期[s]</summary>
		public double HalfLife;

		/// <summary>放出エネルギーと放出率（光子1～3、β1～2、電子1～2、α、自発核分裂）</summary>
		public List<RadiateEner> Photon1 = new List<RadiateEner>(), Photon2 = new List<RadiateEner>(), Photon3 = new List<RadiateEner>();
		public List<RadiateEner> Beta1 = new List<RadiateEner>(), Beta2 = new List<RadiateEner>();
		public List<RadiateEner> Electron1 = new List<RadiateEner>(), Electron2 = new List<RadiateEner>();
		public List<RadiateEner> Alpha = new List<RadiateEner>(), SPFission = new List<RadiateEner>();

		/// <summary>核種番号と半減期で生成</summary>
		/// <param name="nNo">核種番号</param>
		/// <param name="halfLife">半減期[s]</param>
		public Nuclide( int nNo, double halfLife )
		{
			No = nNo;
			HalfLife = halfLife;
		}

		/// <summary>核種番号が同じなら同じ核種</summary>
		public override bool Equals( object obj )
		{
			Nuclide n = obj as Nuclide;
			// Two instances with the same No are equal even if HalfLife or the radiation lists
			// differ; a null or non-Nuclide obj gives false.
			return n != null && n.No == No;
		}

		public override int GetHashCode()
		{
			// Returns No itself, so equal nuclides share a hash code.
			return No;
		}

		/// <summary>核種表示名で生成</summary>
		/// <param name="nName1">核種表示名</param>
		public Nuclide( string nName1 )
		{
			// The name is parsed by NameToNo, which throws on a missing hyphen or an unknown
			// element; HalfLife stays 0.
			No = NameToNo( nName1 );
		}

		/// <summary>核種表示名から核種番号に変換</summary>
		/// <param name="nName1">核種表示名</param>
		/// <returns>核種番号</returns>
		public static int NameToNo( string nName1 )
		{
			try
			{
				int no = 0;

				int iW = nName1.IndexOf( "-" );
				if( iW < 0 )
				{
					throw new ArgumentException( nName1 + "に記号[-]が見つかりません" );
				}
				string elem = nName1.Substring( 0, iW );
				// Text before the first hyphen is the element; a negative index from
				// Element.IndexOf makes no negative, and that is rejected below.
				no += Element.IndexOf( elem ) * 10000;
				if( no < 0 )
				{
					throw new ArgumentException( elem + "は不定の元素です" );
				}

				string wgt = "";
				// Every character after the hyphen is read: M adds 1 and N adds 2 in either case,
				// and the rest, trimmed so spaces drop out, forms the mass text; e.g. "99M" gives
				// mass text "99" plus 1.
				for( int i = iW + 1; i < nName1.Length; i++ )
				{
					if( nName1.Substring( i, 1 ).ToUpper() == "M" )
					{
						no += 1;
					}
					else if( nName1.Substring( i, 1 ).ToUpper() == "N" )
					{
						no += 2;
					}
					else
					{
						wgt += nName1.Substring( i, 1 ).Trim();
					}
				}
				// When StrUtil.TryStrToInt rejects the mass text, no mass is added and no
				// exception is thrown here.
				if( StrUtil.TryStrToInt( wgt ) )
				{
					no += (int.Parse( wgt ) * 10);
				}
				return no;
			}
			catch( Exception ex )
			{
				throw ex;
			}
		}

		/// <summary>核種識別名から核種番号に変換</summary>
		/// <param name="nName2">核種識別名</param>
		/// <returns>核種番号</returns>
		public static int Name2ToNo( string nName2 )
		{
			try
			{
				int no = 0;
				
				// The format is fixed-width: two characters of element, three of mass, then an
				// optional isomer letter at index 5; e.g. mass text "099" followed by "M" adds 990
				// + 1.
				string elem = nName2.Substring( 0, 2 );
				no += Element.IndexOf( elem ) * 10000;
				if( no < 0 )
				{
					throw new ArgumentException( elem + "は不定の元素です" );
				}

				string wgt = nName2.Substring( 2, 3 );
				// int.Parse throws if the three mass characters are not an integer, and Substring
				// throws for names shorter than five characters.
				no += int.Parse( wgt ) * 10;

				if( nName2.Length > 5 )
				{
					string up = nName2.Substring( 5, 1 ).ToUpper();
					if( up == "M"  )
					{
						no += 1;
					}
					else if( up == "N" )
					{
						no += 2;
					}
                }
                return no;
            }
            catch ( Exception ex )
            {
				throw ex;
            }        
        }

		/// <summary>核種番号から核種表示名に変換</summary>
		/// <param name="nNo">核種番号</param>
		/// <returns>核種表示名</returns>
		public static string NoToName1( int nNo )
		{
			try
			{
				string nName1 = "";
				int iNo;
				int iWgt;
				int iUp;

				NoSplit( nNo, out iNo, out iWgt, out iUp );

				// Element.Name turns the element index back into its name; the mass is written
				// without padding, and isomer 1 or 2 appends M or N, while other isomer values
				// append nothing.
				nName1 = Element.Name( iNo ) + "-" + iWgt.ToString();
				if( iUp == 1 )
				{
					nName1 += "M";
				}
				else if( iUp == 2 )
				{
					nName1 += "N";
				}

				return nName1;
			}
			catch( Exception ex )
			{
				throw ex;
			}
		}

		/// <summary>核種番号を元素番号、核種質量数、核種異性体番号に変換</summary>
		/// <param name="nNo">核種番号</param>
		/// <param name="iNo">元素番号</param>
		/// <param name="iWgt">核種質量数</param>
		/// <param name="iUp">核種異性体番号</param>
		public static void NoSplit( int nNo,
			out int iNo, out int iWgt, out int iUp )
		{
			try
			{
				// Integer division unpacks the digits, e.g. 430991 gives iNo 43, iWgt (430991 -
				// 430000) / 10 = 99 and iUp 991 - 990 = 1.
				iNo = nNo / 10000;
				iWgt = (nNo - iNo * 10000) / 10;
				iUp = nNo - iNo * 10000 - iWgt * 10;
			}
			catch( Exception ex )
			{
				throw ex;
			}
		}
	}
}
