using System.IO;
using System.Text;
using lanlemex;
using Xunit;

public class LanlemexTests
{
    [Fact]
    public void BitWorkerRoundTripsBothByteOrders()
    {
        Assert.Equal(new byte[] { 0, 0, 0x27, 0x0A }, BitWorker.GetBytes(9994, orden.Big));
        foreach (orden o in new[] { orden.Big, orden.Little })
        {
            Assert.Equal(new[] { 9994, -5 }, BitWorker.ToInt32(BitWorker.GetBytes(new[] { 9994, -5 }, o), o));
            Assert.Equal(new[] { 1.5, -2.25e10 }, BitWorker.ToDouble(BitWorker.GetBytes(new[] { 1.5, -2.25e10 }, o), o));
        }
        Assert.Equal("Estación 1", BitWorker.ToString(BitWorker.GetBytes("Estación 1")));
    }

    [Fact]
    public void FileEncriptRestoresTextFile()
    {
        string path = Path.Combine(Path.GetTempPath(), "enc_" + Path.GetRandomFileName() + ".txt");
        File.WriteAllText(path, "linea uno\r\n\r\n12345 abc\r\n", Encoding.Default);
        FileEncript.encripta(path);
        Assert.NotEqual("linea uno", File.ReadAllLines(path, Encoding.Default)[0]);
        FileEncript.Dencripta(path);
        Assert.Equal(new[] { "linea uno", "", "12345 abc" }, File.ReadAllLines(path, Encoding.Default));

        string work = FileEncript.WorkFile; // a full disk: the ciphered text cannot be written, the file stays
        FileEncript.WorkFile = "/dev/full";
        try { Assert.ThrowsAny<IOException>(() => FileEncript.encripta(path)); }
        finally { FileEncript.WorkFile = work; }
        Assert.Equal(new[] { "linea uno", "", "12345 abc" }, File.ReadAllLines(path, Encoding.Default));
        File.Delete(path);
    }
}
