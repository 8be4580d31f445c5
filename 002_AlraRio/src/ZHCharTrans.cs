/*
 * Converts text between the two character forms listed in CN and TW, one character at a time,
 * where the character at each position of CN corresponds to the character at the same position of
 * TW. Init walks both strings once and fills two shared static dictionaries, one for each
 * direction. ToTW and ToCN then map each input character through the matching dictionary and leave
 * characters without an entry unchanged. Init must run before either conversion; otherwise the
 * dictionaries are empty and every string comes back as it went in.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public sealed class ZHCharTrans
{
    public ZHCharTrans()
    {
    }

    /// <summary>
    /// Paired by position with TW, so both strings must hold the same number of characters in
    /// matching order.
    /// </summary>
    private static readonly string CN = "丢乱亚伫来仑侣侠伥俩仓们伦伟侧侦伪伧伞传伛债伤倾偻仅佥侥偾仪侬当侩俭傧俦侪尽偿优储俪罗傩傥俨兑内册冻凯别刭则刹刚剥剐剀创铲剧刘刽刿剑剂劲勖勋胜劳势积励劝匀匦汇匮区协厌厉丛呐吕呙员呗问哑衔唤丧乔单哟呛啬吗呜唢哔叹喽呕啧尝唛哗唠啸叽哓呒恶嘘哒哝嗳哙喷吨当咛噜啮咙严嘤啭嗫嚣呓罗嘱囵围圆图执坚垩埚尧报场茔埘坞埙尘堑垫坠堕垦埙压垒圹垆垄坜坝壮壶夹奂奁夺奋妆姗娱娄妇娲媪妈妪妩娴娆婵娇嫱袅嫒嬷嫔婴婶娈孙孪宫寝宁审写宽宠将专寻对导尴屡层屦岘岛峡岗仑嵝崭岖崂峤峄嵘岭屿岿峦巅卺帅师帐带帧帏帼帻帜币帮库厕厂庑废廪庐厅弑张别弹弥弯汇彦径徕复悦怅闷凄恶恼恽恻爱惬悫怆恺忾态愠惭恸惯怂虑悭忧惫怜惮愤悯怃忆恳应怿懔懑恹懒怀悬忏慑恋戆戋戗戬战戏抛挟扪扫抡挣拣扬换挥构损摇捣抢掴掼搂挚抠抟掺捞挠掸拨抚揿挞挝捡掳择击挡挤摈拧搁掷扩撷摆擞扰撵拢拦撄搀撺摄攒挛摊搅揽败敌数敛毙斓斩断时昼晕晖畅暂晔历昙暧旷书胧术东栅枭弃枨枣栋栈桠杨枫桢极盘构枪椠桨桩乐枞楼标枢树桦桡机椭横柽档桧检樯槟柠槛橹榈栉椟橼栎槠栌枥榇栊榉棂樱栏权椤榄棂钦叹欧欤欢岁历归残殒殇殚殓殡歼杀毁殴气氢氩氲没浃泾凄净沦涞浅涣涡测浑汤沩温湿沧灭荥沪滞渗浒满渔沤涟渍涨渐浆泼洁泻润浔溃涩浇涝涧渑泽浍浊浓湿泞涛滥潍溅滤渎泻渖浏濒泸沥潇泷濑弥潋澜沣滠灏湾滦为乌烃炜茕焕烦炀荧炝热烨烧烫焖营毁烛烩烬焘烁炉烂爷牍牵犊牺状狭狈狰犹狱狮奖独狯猃猕狞获猎犷兽獭猕猡现珲玮琐玛琏玑瑷环珑璎镶瓒瓯产亩毕异当畴痉疯疡痪疮疟瘘疗痨疠瘪痒疖癞癣瘿瘾瘫癫皑皱盗盏尽监盘卢荡睁睐睾瞒睑胧瞩矫硖砚硕砀确码砖碛矶硗础矿砺砾砻禄祸祯禅祷秃税种称稣积颖穑秽稳获窝洼穷窭窥窜窍窦竞筇笕箅笺筝节箧笃筛筚篓箪简篑箫签篮筹籁笼签笾篱箩粤糁粪馍粜纠纪纣约红纡纥纨纫纹纳纽纾纯纰纱纸级纷纭细绂绁绅绍绀绋绌终组绊结绝绦绞络绚给绒丝绛绢绑绡绠绨绥综缍绿绸绻绶维绾纲网缀纶绺绮绽绰绫绵绲缁紧绯绪缃缄缂线缉缎缔缘编缓缅缈练缇缙缢绉缣缚缜缟缛县缝缡缩纵缧缦缕缥绩绷缫缪缯缮缭绕绣绳绘茧缳缲缴绎继缤缱续缠缨缵钵罂罚骂罢罗羁芈羟羡习翘圣闻聪耸聂职聋肃胁胫脱胀肾脑肿肠腽肤腻脍脓脸脐膑胪脏脔临与举旧舱舣舰舻艰艳刍苎荆茎荚苋苌莱万莴苇荤莳苍荪莲荜蒌蒋荫荨荞荛荡芜萧荟蓟蔷萨荠蓝薮蔼蔺蕴藓兰萝处虚虏亏蛱蜕蚬蚀蜗蚂蝼蛰蝈虮蝉蛲蛏蚁蝇蛴蛎蛊蚕蛮术卫袅复裤裢褛亵裣裆褴摆衬袭规觅觎亲觊觏觐觑觉览观觞触订讣计讯讧讨讦训讪讫记讹讶讼诀讷访许诉诃诊证诂诋讵诈诒诏评诎诅词诩诣试诗诧诟诡诠诘话该详诙诛诓认诳诶诞诱诮语诚诫诬误诰诵诲说谁课谇诽谊调谄谆谈诿请诤诹诼谅论谂谀谍谝诨谔谛谐谏谕谘讳谙谌讽诸谚谖诺谋谒谓誊诌谎谜谧谑谡谤谦谥讲谢谣谟谪谬讴谨谩证谲讥谮识谯谭谱谵译议谴誉读谗让谰谶赞谠谳岂竖艳贞负财贡贫货贩贪贯责贮赀贰贵贬买贷费贴贻贸贺贲赂赁贿赅资贾贼赈赊宾赉赐赏赔赓贤卖贱赋质账赌赖赚赙购赛贽赘赠赞赡赢赆赃赎赝赣赵趋践跄跸蹒跷趸踌跻踯踬蹰跹蹑蹿躏躯轨军轩轫轭软轸轴轺轲轶轼较辂辁载轾辄辅轻辆辎辉辋辍辊辇辈辑辏辐辗舆毂辖辕辘转辙轿辚轰辔轳办辞辫辩迳这连进运过达违遥逊远迟迁选遗辽迈还迩边逻逦郏郓乡邹邬郧邓郑郸邺郐邝郦酝酱酿酽释钊钉钋针钓钏钒钎钗钯钠钝钤钣钞钮钧钙钛钪钶钴钹铍钰钸铀钿钾钜铊铉铋铂钳铆铅钩钼铰铒铬铣铨铢铭衔铱铵铯铐锐销锈锑锉铝锒锌钡锋锄锔锇铺锂锯录锖锥锕锟锤锱铮钱锦锚锡锢错锰锴链锅镀锷铡锻锲锹锾键锶锗锺镁镑锁枪镉钨铠镐镇镒镍镞链镙镝铿锵镗镘镛铲镜镖镂錾铧镪锈铙镣镦钟镌镰镯镭铎铛镱铸镬监鉴铄镳钥镶镊锣钻凿闩闪闭开闳闰闲闲闵闸阂阁阀闺闽闾阅阉阎阍闱阔阕阑阗阖阙闯关阐陉陕阵阴陈陆队阶陨隐陇隽虽雏杂鸡离难雾霁雳霭靓静靥巩缰鞑鞯韧韩韪韬韫顶顷项顺须顼颂颃预顽颁顿颇领颌颉颐颏颊颔颈颓频颗题额颚颜颛颡颠颢顾颤显颦颅颧飒飓扬飕飘饥饨饪饫饬饭饮饴饲饱饰饺饼饷养饵饽馁饿馄饯馅馆饧馈馏馊馒馐馑馈馔饥饶飨餍馋驭冯驮驰驯驳驻驽驹驾驸驶驼驷骈骇骆骋骑骐骛骗骞骝腾驺骚骡蓦骜骠骢驱骅骁骄验驿骤驴骧骥骊肮髅脏体髋须鬓闹魉魇鲁鲂鱿鲐鲍鲋鲔鲛鲑鲜鲧鲠鲩鲤鲨鲭鲷鲱鲵鲲鲳鲸鲮鲶鲫鲽鳇鳅鳆鳃鲥鳏鳎鳍鲢鳌鳓鲦鲣鳗鳔鳕鳖鳟鳝鳜鳞鲟鲎鳢鲚鳄鲈鲡凫鸠鸣鸢鸩鸨鸦鸵鸳鸪鸯鸭鸹鸿鸽鹃鹁鹈鹅鹄鹉鹌鹏鹊鹑鹕鹗鹜莺鹤鹚鹞鹧鸥鸷鸶鹫鹬鹰鹭鸬鹦鹳鹂鸾硷盐丽麸黉党黩鳌鼹龀龇龃龆龄龈啮龊龉龋龌庞龚龛";
    private static readonly string TW = "丟亂亞佇來侖侶俠倀倆倉們倫偉側偵偽傖傘傳傴債傷傾僂僅僉僥僨儀儂儅儈儉儐儔儕儘償優儲儷儸儺儻儼兌內冊凍凱彆剄則剎剛剝剮剴創剷劇劉劊劌劍劑勁勗勛勝勞勢勣勵勸勻匭匯匱區協厭厲叢吶呂咼員唄問啞啣喚喪喬單喲嗆嗇嗎嗚嗩嗶嘆嘍嘔嘖嘗嘜嘩嘮嘯嘰嘵嘸噁噓噠噥噯噲噴噸噹嚀嚕嚙嚨嚴嚶囀囁囂囈囉囑圇圍圓圖執堅堊堝堯報場塋塒塢塤塵塹墊墜墮墾壎壓壘壙壚壟壢壩壯壺夾奐奩奪奮妝姍娛婁婦媧媼媽嫗嫵嫻嬈嬋嬌嬙嬝嬡嬤嬪嬰嬸孌孫孿宮寢寧審寫寬寵將專尋對導尷屢層屨峴島峽崗崙嶁嶄嶇嶗嶠嶧嶸嶺嶼巋巒巔巹帥師帳帶幀幃幗幘幟幣幫庫廁廠廡廢廩廬廳弒張別彈瀰彎彙彥徑徠復悅悵悶悽惡惱惲惻愛愜愨愴愷愾態慍慚慟慣慫慮慳憂憊憐憚憤憫憮憶懇應懌懍懣懨懶懷懸懺懾戀戇戔戧戩戰戲拋挾捫掃掄掙揀颺換揮搆損搖搗搶摑摜摟摯摳摶摻撈撓撢撥撫撳撻撾撿擄擇擊擋擠擯擰擱擲擴擷襬擻擾攆攏攔攖攙攛攝攢攣攤攪攬敗敵數斂斃斕斬斷時晝暈暉暢暫曄曆曇曖曠書矓朮東柵梟棄棖棗棟棧椏楊楓楨極槃構鎗槧槳樁樂樅樓標樞樹樺橈機橢橫檉檔檜檢檣檳檸檻櫓櫚櫛櫝櫞櫟櫧櫨櫪櫬櫳櫸櫺櫻欄權欏欖欞欽歎歐歟歡歲歷歸殘殞殤殫殮殯殲殺燬毆氣氫氬氳沒浹涇淒淨淪淶淺渙渦測渾湯溈溫溼滄滅滎滬滯滲滸滿漁漚漣漬漲漸漿潑潔潟潤潯潰澀澆澇澗澠澤澮濁濃濕濘濤濫濰濺濾瀆瀉瀋瀏瀕瀘瀝瀟瀧瀨彌瀲瀾灃灄灝灣灤為烏烴煒煢煥煩煬熒熗熱燁燒燙燜營毀燭燴燼燾爍爐爛爺牘牽犢犧狀狹狽猙猶獄獅獎獨獪獫獮獰穫獵獷獸獺獼玀現琿瑋瑣瑪璉璣璦環瓏瓔瓖瓚甌產畝畢異當疇痙瘋瘍瘓瘡瘧瘺療癆癘癟癢癤癩癬癭癮癱癲皚皺盜盞盡鑑盤盧盪睜睞睪瞞瞼朧矚矯硤硯碩碭確碼磚磧磯磽礎礦礪礫礱祿禍禎禪禱禿稅種稱穌積穎穡穢穩獲窩窪窮窶窺竄竅竇競笻筧箄箋箏節篋篤篩篳簍簞簡簣簫簽籃籌籟籠籤籩籬籮粵糝糞糢糶糾紀紂約紅紆紇紈紉紋納紐紓純紕紗紙級紛紜細紱紲紳紹紺紼絀終組絆結絕絛絞絡絢給絨絲絳絹綁綃綆綈綏綜綞綠綢綣綬維綰綱網綴綸綹綺綻綽綾綿緄緇緊緋緒緗緘緙線緝緞締緣編緩緬緲練緹縉縊縐縑縛縝縞縟縣縫縭縮縱縲縵縷縹績繃繅繆繒繕繚繞繡繩繪繭繯繰繳繹繼繽繾續纏纓纘缽罌罰罵罷羅羈羋羥羨習翹聖聞聰聳聶職聾肅脅脛脫脹腎腦腫腸膃膚膩膾膿臉臍臏臚臟臠臨與舉舊艙艤艦艫艱艷芻苧荊莖莢莧萇萊萬萵葦葷蒔蒼蓀蓮蓽蔞蔣蔭蕁蕎蕘蕩蕪蕭薈薊薔薩薺藍藪藹藺蘊蘚蘭蘿處虛虜虧蛺蛻蜆蝕蝸螞螻蟄蟈蟣蟬蟯蟶蟻蠅蠐蠣蠱蠶蠻術衛裊複褲褳褸褻襝襠襤擺襯襲規覓覦親覬覯覲覷覺覽觀觴觸訂訃計訊訌討訐訓訕訖記訛訝訟訣訥訪許訴訶診証詁詆詎詐詒詔評詘詛詞詡詣試詩詫詬詭詮詰話該詳詼誅誆認誑誒誕誘誚語誠誡誣誤誥誦誨說誰課誶誹誼調諂諄談諉請諍諏諑諒論諗諛諜諞諢諤諦諧諫諭諮諱諳諶諷諸諺諼諾謀謁謂謄謅謊謎謐謔謖謗謙謚講謝謠謨謫謬謳謹謾證譎譏譖識譙譚譜譫譯議譴譽讀讒讓讕讖讚讜讞豈豎豔貞負財貢貧貨販貪貫責貯貲貳貴貶買貸費貼貽貿賀賁賂賃賄賅資賈賊賑賒賓賚賜賞賠賡賢賣賤賦質賬賭賴賺賻購賽贄贅贈贊贍贏贐贓贖贗贛趙趨踐蹌蹕蹣蹺躉躊躋躑躓躕躚躡躥躪軀軌軍軒軔軛軟軫軸軺軻軼軾較輅輇載輊輒輔輕輛輜輝輞輟輥輦輩輯輳輻輾輿轂轄轅轆轉轍轎轔轟轡轤辦辭辮辯逕這連進運過達違遙遜遠遲遷選遺遼邁還邇邊邏邐郟鄆鄉鄒鄔鄖鄧鄭鄲鄴鄶鄺酈醞醬釀釅釋釗釘釙針釣釧釩釬釵鈀鈉鈍鈐鈑鈔鈕鈞鈣鈦鈧鈳鈷鈸鈹鈺鈽鈾鈿鉀鉅鉈鉉鉍鉑鉗鉚鉛鉤鉬鉸鉺鉻銑銓銖銘銜銥銨銫銬銳銷銹銻銼鋁鋃鋅鋇鋒鋤鋦鋨鋪鋰鋸錄錆錐錒錕錘錙錚錢錦錨錫錮錯錳鍇鍊鍋鍍鍔鍘鍛鍥鍬鍰鍵鍶鍺鍾鎂鎊鎖槍鎘鎢鎧鎬鎮鎰鎳鏃鏈鏍鏑鏗鏘鏜鏝鏞鏟鏡鏢鏤鏨鏵鏹鏽鐃鐐鐓鐘鐫鐮鐲鐳鐸鐺鐿鑄鑊監鑒鑠鑣鑰鑲鑷鑼鑽鑿閂閃閉開閎閏閑閒閔閘閡閣閥閨閩閭閱閹閻閽闈闊闋闌闐闔闕闖關闡陘陝陣陰陳陸隊階隕隱隴雋雖雛雜雞離難霧霽靂靄靚靜靨鞏韁韃韉韌韓韙韜韞頂頃項順鬚頊頌頏預頑頒頓頗領頜頡頤頦頰頷頸頹頻顆題額顎顏顓顙顛顥顧顫顯顰顱顴颯颶揚颼飄饑飩飪飫飭飯飲飴飼飽飾餃餅餉養餌餑餒餓餛餞餡館餳餽餾餿饅饈饉饋饌飢饒饗饜饞馭馮馱馳馴駁駐駑駒駕駙駛駝駟駢駭駱騁騎騏騖騙騫騮騰騶騷騾驀驁驃驄驅驊驍驕驗驛驟驢驤驥驪骯髏髒體髖須鬢鬧魎魘魯魴魷鮐鮑鮒鮪鮫鮭鮮鯀鯁鯇鯉鯊鯖鯛鯡鯢鯤鯧鯨鯪鯰鯽鰈鰉鰍鰒鰓鰣鰥鰨鰭鰱鰲鰳鰷鰹鰻鰾鱈鱉鱒鱔鱖鱗鱘鱟鱧鱭鱷鱸鱺鳧鳩鳴鳶鴆鴇鴉鴕鴛鴣鴦鴨鴰鴻鴿鵑鵓鵜鵝鵠鵡鵪鵬鵲鶉鶘鶚鶩鶯鶴鶿鷂鷓鷗鷙鷥鷲鷸鷹鷺鸕鸚鸛鸝鸞鹼鹽麗麩黌黨黷鼇鼴齔齜齟齠齡齦齧齪齬齲齷龐龔龕";

    /// <summary>
    /// Filled only by Init and shared by every caller; each dictionary maps a character of one form
    /// to the corresponding character of the other.
    /// </summary>
    private static Dictionary<char, char> DicToTW = new Dictionary<char, char>();
    private static Dictionary<char, char> DicToCN = new Dictionary<char, char>();

    public static void Init()
    {
        var nCNLenth = CN.Length;
        var nTWLength = TW.Length;

        // A length mismatch breaks the positional pairing, so it is logged with both counts.
        if (nCNLenth != nTWLength)
        {
            Debug.LogError("ZHCharTrans length ERROR!!!!!!!!!!!!" + nCNLenth + "  " + nTWLength);
        }

        var C_Cn = CN.ToCharArray();
        var C_TW = TW.ToCharArray();
        for (int i = 0; i < nCNLenth; i++)
        {
            var cn = C_Cn[i];
            var tw = C_TW[i];
            // Indexer assignment rather than Add, because some characters repeat in a string;
            // later positions overwrite earlier ones instead of throwing, so the last occurrence
            // wins, and a repeated character's usual form stands last.
            DicToTW[cn] = tw;
            // Because repeats overwrite, the two dictionaries are not always inverses: if CN holds
            // x at two positions paired with TW's y and z, DicToTW keeps x→z while DicToCN has
            // both y→x and z→x, so ToCN followed by ToTW turns y into z.
            DicToCN[tw] = cn;
        }
    }

    public static string ToTW(string value)
    {
        return Convert(DicToTW, value);
    }

    public static string ToCN(string value)
    {
        return Convert(DicToCN, value);
    }

    private static string Convert(Dictionary<char, char> map, string value)
    {
        // Null and empty input both return an empty string, never null.
        if (string.IsNullOrEmpty(value))
        {
            return string.Empty;
        }

        char[] C_In = value.ToCharArray();
        var nLth = C_In.Length;
        // The output has the same length as the input, since each character is replaced in place
        // by exactly one character.
        char[] C_Rt = new char[nLth];
        for (int i = 0; i < nLth; i++)
        {
            var InChar = C_In[i];
            char outChar;
            map.TryGetValue(InChar, out outChar);

            // TryGetValue leaves outChar as '\0' when the character has no entry, so zero means
            // not found and the input character is copied; with only X mapped to Y, "aXb" becomes
            // "aYb".
            if (outChar == 0)
            {
                C_Rt[i] = InChar;
            }
            else
            {
                C_Rt[i] = outChar;
            }
            
        }

        return new string(C_Rt);
    }
}
