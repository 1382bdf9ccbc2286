using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// 通用のアセンブリ情報の制御は次の
// 属性セットをとおして制御されます。アセンブリに関連付けられている情報を
// 変更するには、これらの属性値を
// 変更してください。

[assembly: AssemblyTitle("cgview")]
[assembly: AssemblyDescription("talvilix様")]
[assembly: AssemblyConfiguration("talvilix様2016/07/27以降")]
[assembly: AssemblyCompany("talnorex")]
[assembly: AssemblyProduct("cgview")]
[assembly: AssemblyCopyright("Copyright © Example 2008")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// ComVisible を false に設定すると、その型はこのアセンブリ内で COM コンポーネントか、
// アセンブリ外から別の形でアクセスする際に
// 型の ComVisible 属性を true に設定してください。

[assembly: ComVisible(false)]

// このプロジェクトが COM に公開される場合、次の GUID が typelib の ID になります。

[assembly: Guid("d3315430-b81f-4548-a2a0-fbc499090a7b")]

// アセンブリのバージョン情報は次の 4 つの値で構成されています。
//
//      メジャー バージョン
//      マイナー バージョン
//      ビルド番号
//      Revision
//
// すべての値を指定するか、下のように既定値を使用して、
// ビルドおよびリビジョン番号を自動的に生成できます。

[assembly: AssemblyVersion("3.0.7.0")]
[assembly: AssemblyFileVersion("3.0.7.0")]
