namespace PrintManager
{
    /// <summary>
    /// 测试打印图案 (HPGL): a 100 x 50 mm frame with its diagonals and a 10 mm step ladder.
    /// </summary>
    public static class JHPLT
    {
        public static string JCSHtxt = "IN;SP1;PU0,0;PD4000,0,4000,2000,0,2000,0,0;PD4000,2000;PU0,2000;PD4000,0;"
            + "PU0,1000;PD400,1000,400,1400,800,1400,800,1000,1200,1000,1200,1400,1600,1400,1600,1000,2000,1000;PU;";
    }
}
