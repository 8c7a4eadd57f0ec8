/*
 * Fixed groups of values handed back by the pager hooks of the page bases. Members count from
 * Item0, in the order the constructor takes them. The four-value form is what SetPager and
 * SetPager1 return (Item0 page size, Item1 row count, Item2 show the full pager, Item3 show the
 * simple one); the eleven-value form is what GALVATRASetPager returns, which adds the ac, at, cid,
 * keyword, recommend, tagkey and mid that the pager's links carry (Item4 to Item10).
 */
namespace GALVATRA.TemplateEngine
{
    public class Tuple<T0, T1, T2, T3>
    {
        public Tuple(T0 item0, T1 item1, T2 item2, T3 item3)
        {
            Item0 = item0;
            Item1 = item1;
            Item2 = item2;
            Item3 = item3;
        }

        public T0 Item0 { get; private set; }
        public T1 Item1 { get; private set; }
        public T2 Item2 { get; private set; }
        public T3 Item3 { get; private set; }
    }

    public class Tuple<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10>
    {
        public Tuple(T0 item0, T1 item1, T2 item2, T3 item3, T4 item4, T5 item5, T6 item6, T7 item7, T8 item8, T9 item9, T10 item10)
        {
            Item0 = item0;
            Item1 = item1;
            Item2 = item2;
            Item3 = item3;
            Item4 = item4;
            Item5 = item5;
            Item6 = item6;
            Item7 = item7;
            Item8 = item8;
            Item9 = item9;
            Item10 = item10;
        }

        public T0 Item0 { get; private set; }
        public T1 Item1 { get; private set; }
        public T2 Item2 { get; private set; }
        public T3 Item3 { get; private set; }
        public T4 Item4 { get; private set; }
        public T5 Item5 { get; private set; }
        public T6 Item6 { get; private set; }
        public T7 Item7 { get; private set; }
        public T8 Item8 { get; private set; }
        public T9 Item9 { get; private set; }
        public T10 Item10 { get; private set; }
    }
}
