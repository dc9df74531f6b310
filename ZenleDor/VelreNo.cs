namespace ZenleDor
{
    /// <summary>TorvaniaDB.TorvaniaData 的另一个名字。</summary>
    public class VelreNo : TorvaniaDB.TorvaniaData { }
}
