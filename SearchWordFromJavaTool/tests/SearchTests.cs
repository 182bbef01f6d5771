/*
 * Tests the search over a temporary folder tree. Each test writes source files under root,
 * searches for ".addItem" in one file type, and compares sorted "package|file|count" strings, so
 * the order of results doesn't matter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SearchWordFromJavaTool;
using Xunit;

public class SearchTests : IDisposable
{
    /// <summary>
    /// Each test instance gets its own new directory, which Dispose deletes recursively.
    /// </summary>
    private readonly string root = Directory.CreateTempSubdirectory().FullName;

    public void Dispose()
    {
        Directory.Delete(root, true);
    }

    private void Write(string relativePath, string text)
    {
        string path = Path.Combine(root, relativePath);
        // Creates any missing parent folders so nested paths like "sub/B.java" can be written.
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
    }

    private List<string> Search(string type)
    {
        return FileAndFloderTools.GetInfoIncludeSearchStr(root, ".addItem", type)
            .Select(e => e.PaOrns + "|" + e.FileName + "|" + e.UseCount).OrderBy(s => s).ToList();
    }

    [Fact]
    public void JavaSearchFindsEveryHitWithItsPackageInSubfolders()
    {
        Write("A.java", "package a.b;\nclass A { void f(){ l.addItem(1); l.addItem(2); addItem(3); } }\n");
        Write("sub/B.java", "package c.d;\nclass B { void f(){ l.addItem(1); } }\n");
        Write("C.cs", "namespace e\n{ class C { void f(){ l.addItem(1); } } }\n");

        // A.java gives two entries with count 1 each. The bare addItem(3) isn't matched because
        // the search text includes the dot. Package names keep a leading space.
        Assert.Equal(new[] { " a.b|A.java|1", " a.b|A.java|1", " c.d|B.java|1" }, Search(FileType.type_Java));
    }

    [Fact]
    public void CSharpSearchReadsNamespaceWithCrLfAndLfLineEnds()
    {
        Write("Lf.cs", "namespace Acme.Lf\n{\n  class A { void f(){ c.addItem(1); } }\n}\n");
        Write("sub/Crlf.cs", "namespace Acme.Crlf\r\n{\r\n  class A { void f(){ c.addItem(1); } }\r\n}\r\n");
        // The Java file must be skipped in a C# search.
        Write("D.java", "package d;\nclass D { void f(){ l.addItem(1); } }\n");

        Assert.Equal(new[] { " Acme.Crlf|Crlf.cs|1", " Acme.Lf|Lf.cs|1" }, Search(FileType.type_Csharp));
    }

    [Fact]
    public void RasKeyIsReadBackByMatchWithUnderscoresInNames()
    {
        // The key is the space-prefixed package, a newline, the file name and a trailing newline.
        Assert.Equal(" a_x.b", Match.GetPaOrNs(" a_x.b\nFoo_Bar.java\n"));
        Assert.Equal("Foo_Bar.java", Match.GetFileName(" a_x.b\nFoo_Bar.java\n"));
    }
}
