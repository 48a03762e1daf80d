using System;
using System.Collections.Generic;
using Renrafen.CommonUtil;

namespace jalrero.PDDZhuliItem.Common
{
    /// <summary>
    /// 服装厂家用辅助模块
    /// </summary>
    public static class fabricEnum
    {
        /// <summary>
        /// 布料成分
        /// </summary>
        public static IList<Bean> fabricList()
        {
            // Builds a new list on each call, so a caller may change its copy without affecting
            // others. Codes are strings running from "1" to "167" in list order, with no gaps and
            // no repeats. Keeping that run unbroken means a new entry takes "168" at the end.
            // Inserting in the middle would shift the codes of every later entry.
            IList<Bean> result = new List<Bean>();
            result.Add(new Bean("棉", "1"));
            result.Add(new Bean("LYCRA 莱卡", "2"));
            result.Add(new Bean("PU", "3"));
            result.Add(new Bean("PU 皮", "4"));
            result.Add(new Bean("氨纶", "5"));
            result.Add(new Bean("白胚牛仔", "6"));
            // "白胚牛仔" and "白坯牛仔" differ by one character. They are separate entries with codes "6"
            // and "7", and exact text matching keeps them apart.
            result.Add(new Bean("白坯牛仔", "7"));
            result.Add(new Bean("薄牛仔布", "8"));
            result.Add(new Bean("丙纶", "9"));
            result.Add(new Bean("布料", "10"));
            result.Add(new Bean("蚕丝", "11"));
            result.Add(new Bean("常规牛仔布", "12"));
            result.Add(new Bean("赤耳牛仔布", "13"));
            result.Add(new Bean("绸", "14"));
            result.Add(new Bean("绸缎", "15"));
            result.Add(new Bean("纯棉", "16"));
            result.Add(new Bean("粗花呢", "17"));
            result.Add(new Bean("醋纤", "18"));
            result.Add(new Bean("丹>宁布", "19"));
            result.Add(new Bean("灯芯绒", "20"));
            result.Add(new Bean("涤氨纶", "21"));
            result.Add(new Bean("涤纶", "22"));
            result.Add(new Bean("涤棉(TC)", "23"));
            result.Add(new Bean("涤粘(TR)", "24"));
            // "涤粘(TR)" uses ASCII brackets and "涤粘（TR）" uses full-width ones, so they are two
            // entries, "24" and "25". The same holds for the other bracketed names: "法兰绒（磨毛）" uses
            // full-width brackets, while "棉涤(CVC)" and "天丝(混纺)" use ASCII ones.
            result.Add(new Bean("涤粘（TR）", "25"));
            result.Add(new Bean("电力纺", "26"));
            result.Add(new Bean("貂毛", "27"));
            result.Add(new Bean("貂皮", "28"));
            result.Add(new Bean("缎", "29"));
            result.Add(new Bean("法兰绒", "30"));
            result.Add(new Bean("法兰绒（磨毛）", "31"));
            result.Add(new Bean("仿毛布", "32"));
            result.Add(new Bean("仿呢料", "33"));
            result.Add(new Bean("府绸", "34"));
            result.Add(new Bean("格子布", "35"));
            result.Add(new Bean("格子牛仔布", "36"));
            result.Add(new Bean("公爵缎", "37"));
            result.Add(new Bean("韩国缎", "38"));
            result.Add(new Bean("汗布", "39"));
            result.Add(new Bean("杭罗", "40"));
            result.Add(new Bean("厚缎", "41"));
            result.Add(new Bean("狐狸皮", "42"));
            result.Add(new Bean("化纤", "43"));
            result.Add(new Bean("化纤乔其", "44"));
            result.Add(new Bean("化纤雪纺", "45"));
            result.Add(new Bean("环保有机棉", "46"));
            result.Add(new Bean("加厚牛仔布", "47"));
            result.Add(new Bean("加绒牛仔布", "48"));
            result.Add(new Bean("金属丝布", "49"));
            result.Add(new Bean("金属丝牛仔布", "50"));
            result.Add(new Bean("锦涤", "51"));
            result.Add(new Bean("锦缎", "52"));
            result.Add(new Bean("锦纶", "53"));
            result.Add(new Bean("锦棉", "54"));
            result.Add(new Bean("经编布", "55"));
            result.Add(new Bean("腈纶", "56"));
            result.Add(new Bean("聚酯纤维", "57"));
            result.Add(new Bean("绢纱", "58"));
            result.Add(new Bean("卡其布", "59"));
            result.Add(new Bean("开司米", "60"));
            result.Add(new Bean("拉绒布", "61"));
            result.Add(new Bean("烂花绒", "62"));
            result.Add(new Bean("蕾丝", "63"));
            result.Add(new Bean("亮缎", "64"));
            result.Add(new Bean("罗马布", "65"));
            result.Add(new Bean("罗纹布", "66"));
            result.Add(new Bean("氯纶", "67"));
            result.Add(new Bean("麻", "68"));
            result.Add(new Bean("麻混纺", "69"));
            result.Add(new Bean("麻棉", "70"));
            result.Add(new Bean("马海毛", "71"));
            result.Add(new Bean("蚂蚁布", "72"));
            result.Add(new Bean("猫呢", "73"));
            result.Add(new Bean("毛混纺", "74"));
            result.Add(new Bean("毛混纺布", "75"));
            result.Add(new Bean("毛呢", "76"));
            result.Add(new Bean("毛圈布", "77"));
            result.Add(new Bean("毛织", "78"));
            result.Add(new Bean("迷彩布", "79"));
            result.Add(new Bean("棉氨", "80"));
            result.Add(new Bean("棉布", "81"));
            result.Add(new Bean("棉弹牛仔布", "82"));
            result.Add(new Bean("棉涤(CVC)", "83"));
            result.Add(new Bean("棉混纺布", "84"));
            result.Add(new Bean("棉锦", "85"));
            result.Add(new Bean("棉纶", "86"));
            result.Add(new Bean("棉麻", "87"));
            result.Add(new Bean("棉毛布", "88"));
            result.Add(new Bean("棉树脂纤维", "89"));
            result.Add(new Bean("莫代尔", "90"));
            result.Add(new Bean("莫代伦", "91"));
            result.Add(new Bean("牛津纺", "92"));
            result.Add(new Bean("牛皮", "93"));
            result.Add(new Bean("牛仔布", "94"));
            result.Add(new Bean("欧根纱", "95"));
            result.Add(new Bean("皮", "96"));
            result.Add(new Bean("皮革", "97"));
            result.Add(new Bean("平绒", "98"));
            result.Add(new Bean("平纹布", "99"));
            result.Add(new Bean("其他", "100"));
            result.Add(new Bean("轻薄花呢", "101"));
            result.Add(new Bean("全毛布", "102"));
            result.Add(new Bean("全棉", "103"));
            result.Add(new Bean("全棉牛仔布", "104"));
            result.Add(new Bean("人造纤维", "105"));
            result.Add(new Bean("绒布", "106"));
            result.Add(new Bean("软缎", "107"));
            result.Add(new Bean("桑蚕丝", "108"));
            result.Add(new Bean("色丁布", "109"));
            result.Add(new Bean("色织布", "110"));
            result.Add(new Bean("双绉", "111"));
            result.Add(new Bean("水晶纱", "112"));
            result.Add(new Bean("顺纡绉", "113"));
            result.Add(new Bean("丝绸", "114"));
            result.Add(new Bean("丝光牛仔", "115"));
            result.Add(new Bean("丝混纺", "116"));
            result.Add(new Bean("梭织布", "117"));
            result.Add(new Bean("提花布", "118"));
            result.Add(new Bean("天鹅绒", "119"));
            result.Add(new Bean("天丝", "120"));
            result.Add(new Bean("天丝(混纺)", "121"));
            result.Add(new Bean("条绒布", "122"));
            result.Add(new Bean("条纹牛仔布", "123"));
            result.Add(new Bean("涂层布", "124"));
            result.Add(new Bean("涂层牛仔布", "125"));
            result.Add(new Bean("兔毛", "126"));
            result.Add(new Bean("网布", "127"));
            result.Add(new Bean("网格纱", "128"));
            result.Add(new Bean("网纱", "129"));
            result.Add(new Bean("维纶", "130"));
            result.Add(new Bean("卫衣布", "131"));
            result.Add(new Bean("细帆布", "132"));
            result.Add(new Bean("斜纹缎", "133"));
            result.Add(new Bean("雪纺", "134"));
            result.Add(new Bean("雪纺布", "135"));
            result.Add(new Bean("亚麻", "136"));
            result.Add(new Bean("亚麻布", "137"));
            result.Add(new Bean("羊毛", "138"));
            result.Add(new Bean("羊毛布", "139"));
            result.Add(new Bean("羊毛混纺", "140"));
            result.Add(new Bean("羊皮", "141"));
            result.Add(new Bean("羊绒", "142"));
            result.Add(new Bean("羊绒混纺", "143"));
            result.Add(new Bean("摇粒绒", "144"));
            result.Add(new Bean("摇粒绒布", "145"));
            result.Add(new Bean("羽绒", "146"));
            result.Add(new Bean("柞蚕丝", "147"));
            result.Add(new Bean("粘胶", "148"));
            result.Add(new Bean("长毛绒", "149"));
            result.Add(new Bean("长绒棉", "150"));
            result.Add(new Bean("针织", "151"));
            result.Add(new Bean("针织布", "152"));
            result.Add(new Bean("真皮", "153"));
            result.Add(new Bean("真丝", "154"));
            result.Add(new Bean("真丝缎", "155"));
            result.Add(new Bean("真丝双绉", "156"));
            result.Add(new Bean("真丝丝绒", "157"));
            result.Add(new Bean("真丝素缎", "158"));
            result.Add(new Bean("真丝绡", "159"));
            result.Add(new Bean("真丝雪纺", "160"));
            result.Add(new Bean("织锦", "161"));
            result.Add(new Bean("重磅真丝", "162"));
            result.Add(new Bean("珠地网眼", "163"));
            result.Add(new Bean("猪皮", "164"));
            result.Add(new Bean("竹节纱", "165"));
            result.Add(new Bean("抓毛布", "166"));
            result.Add(new Bean("抓绒布", "167"));
            return result;
        }

        /// <summary>
        /// 布料含量
        /// </summary>
        public static IList<Bean> fabricContentList()
        {
            // A new list on each call, like fabricList.
            IList<Bean> result = new List<Bean>();
            // Seven bands from highest to lowest, with "1" as the top band. Bounds are inclusive
            // and cover every whole percent exactly once: 96 and above, 91–95, 81–90, 71–80,
            // 51–70, 31–50, 30 and below. For example, 96% is "1", 95% is "2", 70% is "5" and 30%
            // is "7".
            result.Add(new Bean("96%及以上", "1"));
            result.Add(new Bean("91%（含）- 95%（含）", "2"));
            result.Add(new Bean("81%（含）- 90%（含）", "3"));
            result.Add(new Bean("71%（含）- 80%（含）", "4"));
            result.Add(new Bean("51%（含）- 70%（含）", "5"));
            result.Add(new Bean("31%（含）- 50%（含）", "6"));
            result.Add(new Bean("30%及以下", "7"));
            return result;
        }

        /// <summary>
        /// 服装类目id
        /// </summary>
        public static IList<String> fabricCatList()
        {
            // Category ids are held as strings, so any lookup must compare text: "233" matches,
            // the integer 233 does not. The list is not sorted.
            IList<String> result = new List<string>();
            result.Add("3845");
            result.Add("233");
            result.Add("231");
            result.Add("234");
            result.Add("218");
            return result;
        }
        /// <summary>
        /// 剔除食品类目ID
        /// </summary>
        public static IList<String> foodInfoList()
        {
            // Seventeen ids, not in numeric order ("3900" comes before "897"). Any search over
            // them must scan the whole list rather than bisect it. As with fabricCatList, entries
            // are text, so "92" and " 92" would not be equal.
            IList<String> result = new List<string>();
            result.Add("63");
            result.Add("64");
            result.Add("65");
            result.Add("92");
            result.Add("95");
            result.Add("99");
            result.Add("101");
            result.Add("3853");
            result.Add("3862");
            result.Add("3867");
            result.Add("3872");
            result.Add("3876");
            result.Add("3900");
            result.Add("897");
            result.Add("898");
            result.Add("1079");
            result.Add("3993");
            return result;
        }
    }
}
