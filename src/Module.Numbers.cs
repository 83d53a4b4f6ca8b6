/*
 * Supplies fixed integers through parameterless static methods on Module. Each method returns one
 * literal and reads or writes no state, so it gives the same number on every call and in any
 * order, and no method relies on another having run first. All values lie between -2 and 500. Many
 * values repeat across differently named methods, often in recurring runs such as 99 then 247, or
 * 230 then 53 then 53. Each method holds its own copy of its number, so editing one return
 * statement changes only what that method's callers receive.
 */
namespace Debloater
{
    internal partial class Module
    {
        /// <summary>
        /// gbe through dwo return the seven-value run 1, 0, -1, 0, -1, -2, -2. The same run appears
        /// again from cvi to gtr. The two runs share no code, so changing a value in one leaves the
        /// other as it is.
        /// </summary>
        public static int gbe()
        {
            return 1;
        }

        public static int eta()
        {
            return 0;
        }

        public static int etb()
        {
            return -1;
        }

        public static int dyx()
        {
            return 0;
        }

        public static int dpg()
        {
            return -1;
        }

        public static int aqb()
        {
            return -2;
        }

        public static int dwo()
        {
            return -2;
        }

        public static int fbs()
        {
            return 0;
        }

        public static int cua()
        {
            return 1;
        }

        public static int gpz()
        {
            return 0;
        }

        public static int bwi()
        {
            return 0;
        }

        /// <summary>
        /// gev and fya are the first of many adjacent pairs in this class where a method returning
        /// 99 is directly followed by one returning 247. clm/dyz, crv/eem and cii/eyc follow the
        /// same shape. Editing either value of a pair affects only that one method.
        /// </summary>
        public static int gev()
        {
            return 99;
        }

        public static int fya()
        {
            return 247;
        }

        public static int bge()
        {
            return 0;
        }

        public static int dyy()
        {
            return 1;
        }

        public static int fum()
        {
            return 0;
        }

        public static int gfv()
        {
            return 0;
        }

        public static int clm()
        {
            return 99;
        }

        public static int dyz()
        {
            return 247;
        }

        public static int cav()
        {
            return 0;
        }

        public static int ber()
        {
            return 1;
        }

        public static int cif()
        {
            return 0;
        }

        public static int dqs()
        {
            return 0;
        }

        public static int crv()
        {
            return 99;
        }

        public static int eem()
        {
            return 247;
        }

        public static int dbl()
        {
            return 0;
        }

        public static int fji()
        {
            return 0;
        }

        /// <summary>
        /// awd through crw return a sixteen-value run: 0, -1, -2, -2, 1, 0, 2, 5, 0, -1, 1, -1, 2,
        /// 0, -2, -2. The same values in the same order recur from hff to gkn, from cww to gbj,
        /// from fqd to dbu, and from gqe to fgc, which makes five copies in all.
        /// </summary>
        public static int awd()
        {
            return 0;
        }

        public static int bzc()
        {
            return -1;
        }

        public static int gqa()
        {
            return -2;
        }

        public static int gqb()
        {
            return -2;
        }

        /// <summary>
        /// acy begins the 1, 0, 2, 5 stretch inside the sixteen-value run. The matching stretch
        /// starts at gmr, gex, cpl and dvq in the other copies.
        /// </summary>
        public static int acy()
        {
            return 1;
        }

        public static int een()
        {
            return 0;
        }

        public static int dbm()
        {
            return 2;
        }

        public static int gjd()
        {
            return 5;
        }

        public static int emn()
        {
            return 0;
        }

        public static int cub()
        {
            return -1;
        }

        public static int gje()
        {
            return 1;
        }

        public static int bmz()
        {
            return -1;
        }

        public static int eeo()
        {
            return 2;
        }

        public static int fpy()
        {
            return 0;
        }

        public static int fax()
        {
            return -2;
        }

        public static int crw()
        {
            return -2;
        }

        public static int dfx()
        {
            return 0;
        }

        public static int cvg()
        {
            return 0;
        }

        public static int emo()
        {
            return 1;
        }

        public static int cig()
        {
            return 1;
        }

        /// <summary>
        /// aqc, evb and cih form the first 230, 53, 53 triple. The same triple recurs many times
        /// below, for example at gjf/eou/frn and fvy/cil/gdz. Wherever a method here returns 230,
        /// the next two return 53.
        /// </summary>
        public static int aqc()
        {
            return 230;
        }

        public static int evb()
        {
            return 53;
        }

        public static int cih()
        {
            return 53;
        }

        public static int bgf()
        {
            return 0;
        }

        public static int cii()
        {
            return 99;
        }

        public static int eyc()
        {
            return 247;
        }

        public static int exl()
        {
            return 0;
        }

        public static int bud()
        {
            return 0;
        }

        public static int bqz()
        {
            return 0;
        }

        public static int fck()
        {
            return 1;
        }

        public static int gjf()
        {
            return 230;
        }

        public static int eou()
        {
            return 53;
        }

        public static int frn()
        {
            return 53;
        }

        public static int bes()
        {
            return 0;
        }

        public static int dkp()
        {
            return 99;
        }

        public static int exm()
        {
            return 247;
        }

        public static int cij()
        {
            return 0;
        }

        public static int eca()
        {
            return 1;
        }

        public static int guk()
        {
            return 0;
        }

        public static int ceb()
        {
            return 0;
        }

        public static int flt()
        {
            return 1;
        }

        public static int ewf()
        {
            return 1;
        }

        /// <summary>
        /// flt through bhf return 1, 1, 5, 1, 5. These are the only 5s in the class that fall
        /// outside the five copies of the sixteen-value run.
        /// </summary>
        public static int ehw()
        {
            return 5;
        }

        public static int bue()
        {
            return 1;
        }

        public static int bhf()
        {
            return 5;
        }

        public static int fay()
        {
            return 0;
        }

        public static int fwu()
        {
            return 1;
        }

        public static int fio()
        {
            return 0;
        }

        public static int buf()
        {
            return 1;
        }

        /// <summary>
        /// eyd returns 500, the largest value in the class. Five methods return 500: eyd, cim, cax,
        /// fnd and awh. Each of them is directly followed by a method returning 0, here hbj.
        /// </summary>
        public static int eyd()
        {
            return 500;
        }

        public static int hbj()
        {
            return 0;
        }

        public static int evc()
        {
            return 1;
        }

        public static int ayv()
        {
            return 0;
        }

        public static int gik()
        {
            return 1;
        }

        public static int fun()
        {
            return 1;
        }

        public static int gfw()
        {
            return 0;
        }

        public static int fyb()
        {
            return 99;
        }

        public static int cik()
        {
            return 247;
        }

        public static int fvy()
        {
            return 230;
        }

        public static int cil()
        {
            return 53;
        }

        public static int gdz()
        {
            return 53;
        }

        public static int cwu()
        {
            return 0;
        }

        public static int gpi()
        {
            return 1;
        }

        public static int eep()
        {
            return 0;
        }

        public static int ekh()
        {
            return 99;
        }

        public static int fey()
        {
            return 247;
        }

        public static int bra()
        {
            return 0;
        }

        public static int ght()
        {
            return 0;
        }

        public static int gvf()
        {
            return 230;
        }

        public static int awe()
        {
            return 53;
        }

        public static int gtc()
        {
            return 53;
        }

        public static int hcu()
        {
            return 1;
        }

        public static int eki()
        {
            return 2;
        }

        public static int fqx()
        {
            return 1;
        }

        public static int glx()
        {
            return 1;
        }

        /// <summary>
        /// dlq is the only method in the class that returns 10. Its neighbours all return values
        /// from -1 to 2.
        /// </summary>
        public static int dlq()
        {
            return 10;
        }

        public static int cvh()
        {
            return 0;
        }

        public static int eam()
        {
            return -1;
        }

        public static int dbn()
        {
            return -1;
        }

        public static int bet()
        {
            return 0;
        }

        public static int dfy()
        {
            return 0;
        }

        public static int gea()
        {
            return 0;
        }

        public static int bwj()
        {
            return 0;
        }

        public static int gah()
        {
            return 0;
        }

        public static int gbf()
        {
            return 0;
        }

        public static int agp()
        {
            return 1;
        }

        public static int aqd()
        {
            return 0;
        }

        /// <summary>
        /// cim returns 500, then brb returns 0. The ten methods from fnc to bco after that all
        /// return 1.
        /// </summary>
        public static int cim()
        {
            return 500;
        }

        public static int brb()
        {
            return 0;
        }

        public static int fnc()
        {
            return 1;
        }

        public static int fve()
        {
            return 1;
        }

        public static int gjg()
        {
            return 1;
        }

        public static int gsf()
        {
            return 1;
        }

        public static int crx()
        {
            return 1;
        }

        public static int ayw()
        {
            return 1;
        }

        public static int bug()
        {
            return 1;
        }

        public static int ewg()
        {
            return 1;
        }

        public static int gul()
        {
            return 1;
        }

        public static int bco()
        {
            return 1;
        }

        public static int cbn()
        {
            return 0;
        }

        public static int aky()
        {
            return 99;
        }

        public static int gvx()
        {
            return 247;
        }

        public static int ezz()
        {
            return 0;
        }

        public static int gxq()
        {
            return 0;
        }

        public static int gfx()
        {
            return 99;
        }

        public static int egh()
        {
            return 247;
        }

        public static int gcf()
        {
            return 0;
        }

        public static int bbp()
        {
            return 0;
        }

        public static int fvf()
        {
            return 99;
        }

        public static int buh()
        {
            return 247;
        }

        public static int gnx()
        {
            return 0;
        }

        public static int ecb()
        {
            return 99;
        }

        public static int brc()
        {
            return 247;
        }

        public static int aqe()
        {
            return 0;
        }

        public static int cuc()
        {
            return 99;
        }

        public static int cin()
        {
            return 247;
        }

        public static int fgy()
        {
            return 230;
        }

        public static int cio()
        {
            return 53;
        }

        public static int akz()
        {
            return 53;
        }

        public static int ayx()
        {
            return 230;
        }

        public static int cip()
        {
            return 53;
        }

        public static int bom()
        {
            return 53;
        }

        public static int dsb()
        {
            return 230;
        }

        public static int hdw()
        {
            return 53;
        }

        public static int flu()
        {
            return 53;
        }

        public static int dph()
        {
            return 230;
        }

        public static int byl()
        {
            return 53;
        }

        public static int fip()
        {
            return 53;
        }

        public static int ehx()
        {
            return 230;
        }

        public static int dza()
        {
            return 53;
        }

        public static int fbt()
        {
            return 53;
        }

        public static int ani()
        {
            return 1;
        }

        public static int eeq()
        {
            return 1;
        }

        public static int diz()
        {
            return 1;
        }

        public static int dsc()
        {
            return 1;
        }

        public static int cud()
        {
            return 1;
        }

        public static int ciq()
        {
            return 0;
        }

        public static int cnm()
        {
            return 0;
        }

        public static int bon()
        {
            return 0;
        }

        public static int amo()
        {
            return 0;
        }

        public static int dqa()
        {
            return 0;
        }

        public static int hcv()
        {
            return 0;
        }

        public static int emp()
        {
            return 1;
        }

        public static int bxi()
        {
            return 2;
        }

        public static int gtd()
        {
            return 1;
        }

        public static int cvi()
        {
            return 1;
        }

        public static int cir()
        {
            return 0;
        }

        public static int brd()
        {
            return -1;
        }

        public static int eer()
        {
            return 0;
        }

        public static int dlr()
        {
            return -1;
        }

        public static int bxj()
        {
            return -2;
        }

        public static int gtr()
        {
            return -2;
        }

        public static int dbo()
        {
            return 0;
        }

        public static int dls()
        {
            return 1;
        }

        public static int fvz()
        {
            return 0;
        }

        public static int bas()
        {
            return 0;
        }

        public static int bjz()
        {
            return 99;
        }

        public static int eqy()
        {
            return 247;
        }

        public static int ean()
        {
            return 0;
        }

        public static int ewh()
        {
            return 1;
        }

        public static int dfz()
        {
            return 0;
        }

        public static int col()
        {
            return 0;
        }

        public static int bui()
        {
            return 99;
        }

        public static int hfe()
        {
            return 247;
        }

        public static int gnd()
        {
            return 0;
        }

        public static int dsd()
        {
            return 1;
        }

        public static int atu()
        {
            return 0;
        }

        public static int asb()
        {
            return 0;
        }

        public static int awf()
        {
            return 99;
        }

        public static int gye()
        {
            return 247;
        }

        public static int asc()
        {
            return 0;
        }

        public static int bgg()
        {
            return 1;
        }

        public static int got()
        {
            return 0;
        }

        public static int fpz()
        {
            return 0;
        }

        public static int dux()
        {
            return 99;
        }

        public static int eao()
        {
            return 247;
        }

        public static int foj()
        {
            return 0;
        }

        public static int ewi()
        {
            return 1;
        }

        public static int hhd()
        {
            return 0;
        }

        public static int dga()
        {
            return 0;
        }

        public static int anj()
        {
            return 99;
        }

        public static int cis()
        {
            return 247;
        }

        public static int beu()
        {
            return 0;
        }

        public static int ewj()
        {
            return 0;
        }

        public static int hff()
        {
            return 0;
        }

        public static int caw()
        {
            return -1;
        }

        public static int cym()
        {
            return -2;
        }

        public static int gou()
        {
            return -2;
        }

        public static int gmr()
        {
            return 1;
        }

        public static int euc()
        {
            return 0;
        }

        public static int agq()
        {
            return 2;
        }

        public static int acz()
        {
            return 5;
        }

        public static int dse()
        {
            return 0;
        }

        public static int esf()
        {
            return -1;
        }

        public static int bna()
        {
            return 1;
        }

        public static int emq()
        {
            return -1;
        }

        public static int ehy()
        {
            return 2;
        }

        public static int atv()
        {
            return 0;
        }

        public static int eov()
        {
            return -2;
        }

        public static int gkn()
        {
            return -2;
        }

        public static int gqp()
        {
            return -1;
        }

        public static int dqt()
        {
            return -1;
        }

        public static int aff()
        {
            return 0;
        }

        public static int ada()
        {
            return 0;
        }

        public static int buj()
        {
            return 99;
        }

        public static int bzw()
        {
            return 247;
        }

        public static int gvy()
        {
            return 0;
        }

        public static int hcw()
        {
            return 0;
        }

        public static int egi()
        {
            return 99;
        }

        public static int fwa()
        {
            return 247;
        }

        public static int bnb()
        {
            return 0;
        }

        public static int dbp()
        {
            return 0;
        }

        public static int dqu()
        {
            return 99;
        }

        public static int emr()
        {
            return 247;
        }

        public static int ftc()
        {
            return 0;
        }

        public static int ekj()
        {
            return 99;
        }

        public static int gqc()
        {
            return 247;
        }

        public static int fwv()
        {
            return 0;
        }

        public static int agr()
        {
            return 99;
        }

        public static int ekk()
        {
            return 247;
        }

        public static int bev()
        {
            return 230;
        }

        public static int cbo()
        {
            return 53;
        }

        public static int dlt()
        {
            return 53;
        }

        public static int cfd()
        {
            return 230;
        }

        public static int fez()
        {
            return 53;
        }

        public static int bnc()
        {
            return 53;
        }

        public static int fkd()
        {
            return 230;
        }

        public static int ems()
        {
            return 53;
        }

        public static int esg()
        {
            return 53;
        }

        public static int ehz()
        {
            return 230;
        }

        public static int bid()
        {
            return 53;
        }

        public static int gzj()
        {
            return 53;
        }

        public static int fwb()
        {
            return 230;
        }

        public static int hft()
        {
            return 53;
        }

        public static int cqd()
        {
            return 53;
        }

        /// <summary>
        /// gil through bat are nine consecutive methods that all return 1. They are followed by
        /// eleven consecutive methods returning 0, from fqb to ggx.
        /// </summary>
        public static int gil()
        {
            return 1;
        }

        public static int fqa()
        {
            return 1;
        }

        public static int fgz()
        {
            return 1;
        }

        public static int gfy()
        {
            return 1;
        }

        public static int dja()
        {
            return 1;
        }

        public static int eqz()
        {
            return 1;
        }

        public static int eqj()
        {
            return 1;
        }

        public static int cnn()
        {
            return 1;
        }

        public static int bat()
        {
            return 1;
        }

        public static int fqb()
        {
            return 0;
        }

        public static int gsg()
        {
            return 0;
        }

        public static int geb()
        {
            return 0;
        }

        public static int cno()
        {
            return 0;
        }

        public static int bre()
        {
            return 0;
        }

        public static int ees()
        {
            return 0;
        }

        public static int bnd()
        {
            return 0;
        }

        public static int esh()
        {
            return 0;
        }

        public static int hbk()
        {
            return 0;
        }

        public static int cme()
        {
            return 0;
        }

        public static int ggx()
        {
            return 0;
        }

        /// <summary>
        /// cax returns 500, then eza returns 0, then twelve methods from ecc to eud all return 1.
        /// awh has the same shape: 500, then 0 at hhg, then twelve 1s from adg to gak.
        /// </summary>
        public static int cax()
        {
            return 500;
        }

        public static int eza()
        {
            return 0;
        }

        public static int ecc()
        {
            return 1;
        }

        public static int hcx()
        {
            return 1;
        }

        public static int bne()
        {
            return 1;
        }

        public static int emt()
        {
            return 1;
        }

        public static int hfu()
        {
            return 1;
        }

        public static int gts()
        {
            return 1;
        }

        public static int bbq()
        {
            return 1;
        }

        public static int gyu()
        {
            return 1;
        }

        public static int gew()
        {
            return 1;
        }

        public static int brf()
        {
            return 1;
        }

        public static int gxr()
        {
            return 1;
        }

        public static int eud()
        {
            return 1;
        }

        public static int cnp()
        {
            return 0;
        }

        public static int cvj()
        {
            return 1;
        }

        public static int eye()
        {
            return 1;
        }

        public static int gyf()
        {
            return 1;
        }

        public static int gyg()
        {
            return 0;
        }

        public static int cqe()
        {
            return 1;
        }

        public static int aeh()
        {
            return 1;
        }

        public static int esi()
        {
            return 1;
        }

        public static int eet()
        {
            return 1;
        }

        public static int cwv()
        {
            return 0;
        }

        public static int dsf()
        {
            return 0;
        }

        public static int bnf()
        {
            return 1;
        }

        public static int dmt()
        {
            return 1;
        }

        public static int esj()
        {
            return 1;
        }

        public static int brg()
        {
            return 1;
        }

        public static int ekl()
        {
            return 1;
        }

        public static int fqc()
        {
            return 0;
        }

        public static int hhz()
        {
            return 0;
        }

        public static int gbg()
        {
            return 1;
        }

        public static int fww()
        {
            return 1;
        }

        public static int era()
        {
            return 0;
        }

        public static int gjw()
        {
            return 0;
        }

        public static int flv()
        {
            return 0;
        }

        public static int cue()
        {
            return 0;
        }

        public static int gvg()
        {
            return 0;
        }

        public static int fyc()
        {
            return 0;
        }

        public static int cnq()
        {
            return 0;
        }

        public static int fro()
        {
            return 0;
        }

        public static int hfv()
        {
            return 0;
        }

        public static int eia()
        {
            return 0;
        }

        public static int fzl()
        {
            return 1;
        }

        public static int hhe()
        {
            return 0;
        }

        public static int brh()
        {
            return 0;
        }

        public static int cit()
        {
            return 99;
        }

        public static int gyv()
        {
            return 247;
        }

        public static int dti()
        {
            return 0;
        }

        public static int bri()
        {
            return 99;
        }

        public static int gpj()
        {
            return 247;
        }

        public static int bew()
        {
            return 0;
        }

        public static int ags()
        {
            return 99;
        }

        public static int gvh()
        {
            return 247;
        }

        public static int faz()
        {
            return 0;
        }

        public static int eap()
        {
            return 99;
        }

        public static int aei()
        {
            return 247;
        }

        public static int ciu()
        {
            return 230;
        }

        public static int eyf()
        {
            return 53;
        }

        public static int bka()
        {
            return 53;
        }

        public static int hak()
        {
            return 230;
        }

        public static int aqf()
        {
            return 53;
        }

        public static int bhg()
        {
            return 53;
        }

        public static int cxw()
        {
            return 230;
        }

        public static int brj()
        {
            return 53;
        }

        public static int cuf()
        {
            return 53;
        }

        public static int grj()
        {
            return 230;
        }

        public static int bgh()
        {
            return 53;
        }

        public static int civ()
        {
            return 53;
        }

        public static int cec()
        {
            return 0;
        }

        public static int gsh()
        {
            return 1;
        }

        public static int gvz()
        {
            return 0;
        }

        public static int hcy()
        {
            return 0;
        }

        public static int eeu()
        {
            return 2;
        }

        public static int fiq()
        {
            return 0;
        }

        public static int ckx()
        {
            return 0;
        }

        public static int fwx()
        {
            return 99;
        }

        public static int atw()
        {
            return 247;
        }

        public static int hch()
        {
            return 0;
        }

        public static int fnt()
        {
            return 1;
        }

        public static int bgi()
        {
            return 0;
        }

        public static int fsl()
        {
            return 230;
        }

        public static int djb()
        {
            return 53;
        }

        public static int cfe()
        {
            return 53;
        }

        public static int dbq()
        {
            return 0;
        }

        /// <summary>
        /// bng, cbp, dxr and ftv return 2, 192, 201, 234. This four-value run appears once more, at
        /// cre, bul, dbs and fcm. Those are the only places 192, 201 or 234 occur in the class.
        /// </summary>
        public static int bng()
        {
            return 2;
        }

        public static int cbp()
        {
            return 192;
        }

        public static int dxr()
        {
            return 201;
        }

        public static int ftv()
        {
            return 234;
        }

        public static int buk()
        {
            return 0;
        }

        public static int ciw()
        {
            return 1;
        }

        public static int fyd()
        {
            return 1;
        }

        public static int atx()
        {
            return 0;
        }

        public static int gzk()
        {
            return 1;
        }

        public static int hcz()
        {
            return 0;
        }

        public static int bkb()
        {
            return 1;
        }

        public static int hda()
        {
            return 0;
        }

        public static int aqg()
        {
            return 1;
        }

        public static int epr()
        {
            return 2;
        }

        public static int dcz()
        {
            return 1;
        }

        public static int bex()
        {
            return 1;
        }

        public static int fzm()
        {
            return -1;
        }

        public static int cbq()
        {
            return 0;
        }

        public static int bzd()
        {
            return 2;
        }

        public static int gyh()
        {
            return 2;
        }

        public static int cry()
        {
            return 0;
        }

        public static int dda()
        {
            return -1;
        }

        public static int gny()
        {
            return -2;
        }

        public static int hhf()
        {
            return -2;
        }

        public static int gzu()
        {
            return 0;
        }

        public static int gct()
        {
            return 1;
        }

        public static int cug()
        {
            return 0;
        }

        public static int ajk()
        {
            return 0;
        }

        public static int fzn()
        {
            return 99;
        }

        public static int ank()
        {
            return 247;
        }

        public static int dbr()
        {
            return 0;
        }

        public static int gvi()
        {
            return 1;
        }

        public static int emu()
        {
            return 0;
        }

        public static int gec()
        {
            return 0;
        }

        public static int ffa()
        {
            return 99;
        }

        public static int eev()
        {
            return 247;
        }

        public static int dlu()
        {
            return 0;
        }

        public static int bzx()
        {
            return 1;
        }

        public static int cay()
        {
            return 0;
        }

        public static int eow()
        {
            return 0;
        }

        public static int bey()
        {
            return 99;
        }

        public static int dtj()
        {
            return 247;
        }

        public static int gte()
        {
            return 0;
        }

        public static int ggy()
        {
            return 1;
        }

        public static int gjx()
        {
            return 0;
        }

        public static int brk()
        {
            return 0;
        }

        public static int dwp()
        {
            return 99;
        }

        public static int fke()
        {
            return 247;
        }

        public static int awg()
        {
            return 0;
        }

        public static int gov()
        {
            return 1;
        }

        public static int aki()
        {
            return 0;
        }

        public static int axw()
        {
            return 0;
        }

        public static int grq()
        {
            return 99;
        }

        public static int fcl()
        {
            return 247;
        }

        public static int hia()
        {
            return 0;
        }

        public static int dvo()
        {
            return 1;
        }

        public static int gai()
        {
            return 0;
        }

        public static int hfg()
        {
            return 99;
        }

        public static int gne()
        {
            return 247;
        }

        public static int hal()
        {
            return 1;
        }

        public static int fkf()
        {
            return 0;
        }

        public static int egj()
        {
            return 99;
        }

        public static int cqf()
        {
            return 247;
        }

        public static int dzb()
        {
            return 0;
        }

        public static int bnh()
        {
            return 1;
        }

        public static int ahl()
        {
            return 0;
        }

        public static int fuo()
        {
            return 1;
        }

        public static int grr()
        {
            return 0;
        }

        public static int egk()
        {
            return 99;
        }

        public static int ddb()
        {
            return 247;
        }

        public static int gsi()
        {
            return 0;
        }

        public static int dgb()
        {
            return 0;
        }

        public static int flw()
        {
            return 0;
        }

        public static int dgc()
        {
            return 230;
        }

        public static int gtt()
        {
            return 53;
        }

        public static int adb()
        {
            return 53;
        }

        /// <summary>
        /// cre begins the second 2, 192, 201, 234 run. It is a separate set of methods from bng
        /// through ftv, so changing either run does not touch the other.
        /// </summary>
        public static int cre()
        {
            return 2;
        }

        public static int bul()
        {
            return 192;
        }

        public static int dbs()
        {
            return 201;
        }

        public static int fcm()
        {
            return 234;
        }

        public static int ajl()
        {
            return 1;
        }

        public static int aej()
        {
            return 0;
        }

        public static int bni()
        {
            return 1;
        }

        public static int crf()
        {
            return 0;
        }

        public static int cix()
        {
            return 0;
        }

        public static int gbh()
        {
            return 0;
        }

        public static int ekm()
        {
            return 2;
        }

        public static int gms()
        {
            return 0;
        }

        public static int fha()
        {
            return 0;
        }

        public static int cww()
        {
            return 0;
        }

        public static int gtf()
        {
            return -1;
        }

        public static int gbi()
        {
            return -2;
        }

        public static int bez()
        {
            return -2;
        }

        public static int gex()
        {
            return 1;
        }

        public static int ezb()
        {
            return 0;
        }

        public static int ggz()
        {
            return 2;
        }

        public static int fhp()
        {
            return 5;
        }

        public static int gxs()
        {
            return 0;
        }

        public static int bwk()
        {
            return -1;
        }

        public static int bgj()
        {
            return 1;
        }

        public static int flx()
        {
            return -1;
        }

        public static int hbl()
        {
            return 2;
        }

        public static int dlv()
        {
            return 0;
        }

        public static int dvp()
        {
            return -2;
        }

        public static int gbj()
        {
            return -2;
        }

        public static int ffb()
        {
            return 0;
        }

        public static int eib()
        {
            return -1;
        }

        public static int ayy()
        {
            return -1;
        }

        public static int ekn()
        {
            return -1;
        }

        /// <summary>
        /// fnd returns 500 and fye returns 0, like the other 500 sites. Here only four methods
        /// returning 1 follow (dbt to bie), not ten or twelve, before the 0, 99, 247 triple at fzo.
        /// </summary>
        public static int fnd()
        {
            return 500;
        }

        public static int fye()
        {
            return 0;
        }

        public static int dbt()
        {
            return 1;
        }

        public static int azu()
        {
            return 1;
        }

        public static int ajm()
        {
            return 1;
        }

        public static int bie()
        {
            return 1;
        }

        public static int fzo()
        {
            return 0;
        }

        public static int anl()
        {
            return 99;
        }

        public static int fwc()
        {
            return 247;
        }

        public static int dmu()
        {
            return 0;
        }

        public static int ala()
        {
            return 0;
        }

        public static int eew()
        {
            return 99;
        }

        public static int ciy()
        {
            return 247;
        }

        public static int bwl()
        {
            return 230;
        }

        public static int grs()
        {
            return 53;
        }

        public static int bnj()
        {
            return 53;
        }

        public static int dkq()
        {
            return 230;
        }

        public static int fcn()
        {
            return 53;
        }

        public static int eps()
        {
            return 53;
        }

        public static int afg()
        {
            return 0;
        }

        public static int dsg()
        {
            return 0;
        }

        public static int hek()
        {
            return 1;
        }

        public static int gaj()
        {
            return 0;
        }

        public static int gwo()
        {
            return 0;
        }

        public static int aek()
        {
            return 1;
        }

        public static int ffc()
        {
            return 1;
        }

        public static int gly()
        {
            return 0;
        }

        public static int faa()
        {
            return 0;
        }

        public static int dzc()
        {
            return 0;
        }

        public static int emv()
        {
            return 1;
        }

        public static int cwx()
        {
            return 2;
        }

        public static int bnk()
        {
            return 1;
        }

        public static int fab()
        {
            return 1;
        }

        public static int eox()
        {
            return 0;
        }

        public static int bjk()
        {
            return 1;
        }

        public static int eic()
        {
            return 0;
        }

        public static int ced()
        {
            return 0;
        }

        public static int bkc()
        {
            return 99;
        }

        public static int cxx()
        {
            return 247;
        }

        public static int eoy()
        {
            return 0;
        }

        public static int eid()
        {
            return 1;
        }

        public static int emw()
        {
            return 0;
        }

        public static int adc()
        {
            return 0;
        }

        public static int ajn()
        {
            return 99;
        }

        public static int bzy()
        {
            return 247;
        }

        public static int gjh()
        {
            return 0;
        }

        public static int fyf()
        {
            return 0;
        }

        public static int ade()
        {
            return -1;
        }

        public static int emx()
        {
            return -2;
        }

        public static int gwp()
        {
            return -2;
        }

        public static int gnz()
        {
            return 0;
        }

        public static int fqd()
        {
            return 0;
        }

        public static int hfw()
        {
            return -1;
        }

        public static int fhq()
        {
            return -2;
        }

        public static int fup()
        {
            return -2;
        }

        public static int cpl()
        {
            return 1;
        }

        public static int cda()
        {
            return 0;
        }

        public static int fkg()
        {
            return 2;
        }

        public static int gqq()
        {
            return 5;
        }

        public static int ajo()
        {
            return 0;
        }

        public static int cuh()
        {
            return -1;
        }

        public static int adf()
        {
            return 1;
        }

        public static int fzp()
        {
            return -1;
        }

        public static int ged()
        {
            return 2;
        }

        public static int eqk()
        {
            return 0;
        }

        public static int eex()
        {
            return -2;
        }

        public static int dbu()
        {
            return -2;
        }

        /// <summary>
        /// fzq through gcu alternate between 0 and 1 until bxk breaks the pattern with a second 1.
        /// cui, bbr and anm then return 0, 1, 0, and brl and fbu close the stretch with two -1s.
        /// </summary>
        public static int fzq()
        {
            return 0;
        }

        public static int hdb()
        {
            return 1;
        }

        public static int ept()
        {
            return 0;
        }

        public static int dqb()
        {
            return 1;
        }

        public static int fjj()
        {
            return 0;
        }

        public static int duy()
        {
            return 1;
        }

        public static int bxk()
        {
            return 1;
        }

        public static int eie()
        {
            return 0;
        }

        public static int dzd()
        {
            return 1;
        }

        public static int gcu()
        {
            return 1;
        }

        public static int cui()
        {
            return 0;
        }

        public static int bbr()
        {
            return 1;
        }

        public static int anm()
        {
            return 0;
        }

        public static int brl()
        {
            return -1;
        }

        public static int fbu()
        {
            return -1;
        }

        public static int emy()
        {
            return 0;
        }

        /// <summary>
        /// awh is the last of the five methods returning 500. Like the others it is followed by a 0
        /// (hhg), and here by twelve 1s from adg to gak.
        /// </summary>
        public static int awh()
        {
            return 500;
        }

        public static int hhg()
        {
            return 0;
        }

        public static int adg()
        {
            return 1;
        }

        public static int fnu()
        {
            return 1;
        }

        public static int dgd()
        {
            return 1;
        }

        public static int cee()
        {
            return 1;
        }

        public static int fhr()
        {
            return 1;
        }

        public static int gzl()
        {
            return 1;
        }

        public static int bxl()
        {
            return 1;
        }

        public static int ciz()
        {
            return 1;
        }

        public static int gfz()
        {
            return 1;
        }

        public static int bfa()
        {
            return 1;
        }

        public static int erb()
        {
            return 1;
        }

        public static int gak()
        {
            return 1;
        }

        public static int biu()
        {
            return 0;
        }

        public static int cqg()
        {
            return 0;
        }

        public static int cja()
        {
            return 99;
        }

        public static int azv()
        {
            return 247;
        }

        public static int bzz()
        {
            return 0;
        }

        public static int fyg()
        {
            return 99;
        }

        public static int cjb()
        {
            return 247;
        }

        public static int cjc()
        {
            return 0;
        }

        public static int dge()
        {
            return 99;
        }

        public static int frp()
        {
            return 247;
        }

        public static int alv()
        {
            return 0;
        }

        public static int fok()
        {
            return 99;
        }

        public static int emz()
        {
            return 247;
        }

        public static int aij()
        {
            return 0;
        }

        public static int esk()
        {
            return 99;
        }

        public static int ewk()
        {
            return 247;
        }

        public static int cjd()
        {
            return 0;
        }

        public static int bkd()
        {
            return 99;
        }

        public static int gko()
        {
            return 247;
        }

        public static int dze()
        {
            return 230;
        }

        public static int eey()
        {
            return 53;
        }

        public static int ewl()
        {
            return 53;
        }

        public static int dbv()
        {
            return 230;
        }

        public static int ecd()
        {
            return 53;
        }

        public static int fnv()
        {
            return 53;
        }

        public static int brm()
        {
            return 230;
        }

        public static int asd()
        {
            return 53;
        }

        public static int exn()
        {
            return 53;
        }

        public static int esl()
        {
            return 230;
        }

        public static int dsh()
        {
            return 53;
        }

        public static int cje()
        {
            return 53;
        }

        public static int cpm()
        {
            return 230;
        }

        public static int gkp()
        {
            return 53;
        }

        public static int ffd()
        {
            return 53;
        }

        /// <summary>
        /// gtu returns 0 just before the hhh, ayz, aik triple of 230, 53, 53. Six consecutive
        /// methods returning 0 follow, from djc to ajp.
        /// </summary>
        public static int gtu()
        {
            return 0;
        }

        public static int hhh()
        {
            return 230;
        }

        public static int ayz()
        {
            return 53;
        }

        public static int aik()
        {
            return 53;
        }

        public static int djc()
        {
            return 0;
        }

        public static int fco()
        {
            return 0;
        }

        public static int awi()
        {
            return 0;
        }

        public static int cwy()
        {
            return 0;
        }

        public static int fcp()
        {
            return 0;
        }

        public static int ajp()
        {
            return 0;
        }

        public static int glz()
        {
            return 1;
        }

        public static int bwm()
        {
            return 0;
        }

        public static int bwn()
        {
            return 1;
        }

        public static int dmv()
        {
            return 1;
        }

        public static int epu()
        {
            return 1;
        }

        public static int bgk()
        {
            return 1;
        }

        public static int aqh()
        {
            return 1;
        }

        public static int aga()
        {
            return 1;
        }

        public static int gcg()
        {
            return 0;
        }

        public static int dgf()
        {
            return 0;
        }

        public static int bfb()
        {
            return 0;
        }

        public static int aza()
        {
            return 0;
        }

        public static int djd()
        {
            return 0;
        }

        public static int bnl()
        {
            return 0;
        }

        /// <summary>
        /// com through hdc return 0, 1, 2, 1, 1, 2, 2, 2. eue then returns -1 before the 0, -1, -2,
        /// -2 run at afh.
        /// </summary>
        public static int com()
        {
            return 0;
        }

        public static int bum()
        {
            return 1;
        }

        public static int eql()
        {
            return 2;
        }

        public static int dtk()
        {
            return 1;
        }

        public static int aqi()
        {
            return 1;
        }

        public static int ail()
        {
            return 2;
        }

        public static int bun()
        {
            return 2;
        }

        public static int hdc()
        {
            return 2;
        }

        public static int eue()
        {
            return -1;
        }

        public static int afh()
        {
            return 0;
        }

        public static int dtl()
        {
            return -1;
        }

        public static int hfh()
        {
            return -2;
        }

        public static int ewm()
        {
            return -2;
        }

        public static int dgg()
        {
            return 0;
        }

        public static int bym()
        {
            return 1;
        }

        public static int dtm()
        {
            return 0;
        }

        public static int cjf()
        {
            return 0;
        }

        public static int azb()
        {
            return 99;
        }

        public static int dwq()
        {
            return 247;
        }

        public static int cqh()
        {
            return 0;
        }

        public static int buo()
        {
            return 1;
        }

        public static int hbm()
        {
            return 0;
        }

        public static int bfc()
        {
            return 0;
        }

        public static int gey()
        {
            return 99;
        }

        public static int gsj()
        {
            return 247;
        }

        public static int dmw()
        {
            return 0;
        }

        public static int fly()
        {
            return 1;
        }

        public static int gpk()
        {
            return 0;
        }

        public static int gvj()
        {
            return 0;
        }

        public static int cdb()
        {
            return 99;
        }

        public static int grt()
        {
            return 247;
        }

        public static int awj()
        {
            return 0;
        }

        public static int bxm()
        {
            return 1;
        }

        public static int cln()
        {
            return 0;
        }

        public static int gvk()
        {
            return 0;
        }

        public static int ewn()
        {
            return 99;
        }

        public static int aqj()
        {
            return 247;
        }

        public static int gqd()
        {
            return 0;
        }

        public static int gyw()
        {
            return 1;
        }

        public static int eez()
        {
            return 0;
        }

        public static int hdx()
        {
            return 0;
        }

        public static int fwy()
        {
            return 99;
        }

        public static int dqc()
        {
            return 247;
        }

        public static int bze()
        {
            return 0;
        }

        public static int cbr()
        {
            return 1;
        }

        public static int ece()
        {
            return 0;
        }

        public static int clo()
        {
            return 0;
        }

        public static int bup()
        {
            return 99;
        }

        public static int amp()
        {
            return 247;
        }

        public static int cjg()
        {
            return 0;
        }

        public static int eoz()
        {
            return 0;
        }

        public static int gqe()
        {
            return 0;
        }

        public static int awk()
        {
            return -1;
        }

        public static int hbn()
        {
            return -2;
        }

        public static int efa()
        {
            return -2;
        }

        /// <summary>
        /// dvq begins the last copy of 1, 0, 2, 5, 0, -1, 1, -1, 2, 0, -2, -2. It ends at fgc and
        /// is preceded by the 0, -1, -2, -2 run from gqe to efa.
        /// </summary>
        public static int dvq()
        {
            return 1;
        }

        public static int gim()
        {
            return 0;
        }

        public static int fdn()
        {
            return 2;
        }

        public static int awl()
        {
            return 5;
        }

        public static int dzf()
        {
            return 0;
        }

        public static int azc()
        {
            return -1;
        }

        public static int dsi()
        {
            return 1;
        }

        public static int dmx()
        {
            return -1;
        }

        public static int dtn()
        {
            return 2;
        }

        public static int dje()
        {
            return 0;
        }

        public static int akj()
        {
            return -2;
        }

        public static int fgc()
        {
            return -2;
        }

        public static int cdc()
        {
            return 0;
        }

        public static int aqk()
        {
            return 0;
        }

        public static int djf()
        {
            return -1;
        }

        public static int crz()
        {
            return -1;
        }

        public static int fwd()
        {
            return 0;
        }

        public static int epa()
        {
            return -1;
        }

        public static int ham()
        {
            return -1;
        }

        /// <summary>
        /// The class ends with 0, 1, 1 three times (fpk through dgh), followed by bfd and gcv,
        /// which both return 1.
        /// </summary>
        public static int fpk()
        {
            return 0;
        }

        public static int ffe()
        {
            return 1;
        }

        public static int gkq()
        {
            return 1;
        }

        public static int djg()
        {
            return 0;
        }

        public static int boo()
        {
            return 1;
        }

        public static int gin()
        {
            return 1;
        }

        public static int exo()
        {
            return 0;
        }

        public static int cuj()
        {
            return 1;
        }

        public static int dgh()
        {
            return 1;
        }

        public static int bfd()
        {
            return 1;
        }

        public static int gcv()
        {
            return 1;
        }
    }
}
