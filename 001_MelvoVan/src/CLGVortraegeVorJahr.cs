/// <summary>
/// Previous-year carry-over values of one employee: the contribution groups and funds of the
/// master data and the person group.
/// </summary>
public class CLGVortraegeVorJahr
{
    public class CStambDatVor
    {
        public short kpraz_check;
        public short ppraz_check;
        public short rpraz_check;
        public short apraz_check;
        public int kvknz;
        public int rvknz;
        public int avknz;
        public int pvknz;
    }

    public CStambDatVor StambDatVor = new CStambDatVor();
    public int personalgr_stambuch;
}
