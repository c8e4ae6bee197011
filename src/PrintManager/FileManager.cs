using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using System.IO;
using System.Xml;

namespace PrintManager
{
    /// <summary>
    /// Has no instance state; its methods read and write static fields that other parts of the
    /// program own. Any field that should survive a restart needs a matching element in
    /// WriteSystemFile and a matching case in ReadSystemParam. Adding it to only one side either
    /// drops the value on the next load or writes it without ever reading it back.
    /// </summary>
    class FileManager
    {
        /// <summary>
        ///写入系统文件
        /// </summary>
        static public void WriteSystemFile()
        {
            // The head count is rebuilt before anything is serialized, so the HeadNum element
            // written later always agrees with the enable flags for print types 0 and 3. For any
            // print type other than 0 to 3, m_nHeadNum keeps whatever value it already had, and
            // that value is the one saved.
            if (MachineParam.m_nPrintType == 0)//喷头喷印
            {
                // Resetting to zero before counting stops repeated saves from adding onto the
                // previous count. For example, with Head1Enabled and Head3Enabled true and the
                // other two false, the four checks below leave m_nHeadNum at 2.
                MachineParam.m_nHeadNum = 0;
                if (MachineParam.m_bHead1Enabled)
                {
                    // Each enabled head adds exactly one, so the result ranges from 0 with no head
                    // enabled to 4 with all four enabled.
                    MachineParam.m_nHeadNum++;
                }
                if (MachineParam.m_bHead2Enabled)
                {
                    MachineParam.m_nHeadNum++;
                }
                if (MachineParam.m_bHead3Enabled)
                {
                    MachineParam.m_nHeadNum++;
                }
                if (MachineParam.m_bHead4Enabled)
                {
                    MachineParam.m_nHeadNum++;
                }
            }
            else if (MachineParam.m_nPrintType == 1)//打印8楞箱
            {
                // Print types 1 and 2 ignore the per-head enable flags and always count as a
                // single head, whatever the flags hold.
                MachineParam.m_nHeadNum = 1;
            }
            else if (MachineParam.m_nPrintType == 2)//XAAR1201打印8楞箱
            {
                MachineParam.m_nHeadNum = 1;
            }
            else if (MachineParam.m_nPrintType == 3)   //IUT308
            {
                // Print type 3 counts its own IUT308 enable flags instead of the general ones, so
                // toggling Head1Enabled has no effect on the count in this mode. With two of the
                // four IUT308 flags true, the count is 2.
                MachineParam.m_nHeadNum = 0;
                if (MachineParam.m_bHead1EnabledIUT308)
                {
                    MachineParam.m_nHeadNum++;
                }
                if (MachineParam.m_bHead2EnabledIUT308)
                {
                    MachineParam.m_nHeadNum++;
                }
                if (MachineParam.m_bHead3EnabledIUT308)
                {
                    MachineParam.m_nHeadNum++;
                }
                if (MachineParam.m_bHead4EnabledIUT308)
                {
                    MachineParam.m_nHeadNum++;
                }
            }


            XmlDocument doc = new XmlDocument();
            XmlDeclaration declaration = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(declaration);


            // m_XDA is the document that is actually saved at the end of the method. Its single
            // root element, SystemParam, is the node ReadSystemParam selects by name, so renaming
            // the root would make a later read find no sections at all.
            XmlDocument m_XDA = new XmlDocument();
            XmlElement xmlelem = m_XDA.CreateElement("SystemParam");//配置
            m_XDA.AppendChild(xmlelem);

            // The UsualParam section holds general SystemParam values. On reading, its children
            // are matched one by one by name, so their order in the file does not matter.
            XmlElement xe4 = m_XDA.CreateElement("UsualParam");//常用
            xmlelem.AppendChild(xe4);

            // Every element follows the same three steps: create the element with its exact name,
            // set its text from the field, then append it to the current section. Integer fields
            // are written with plain ToString and read back with Convert.ToInt32, which fails on
            // empty or non-numeric text.
            XmlElement xe = m_XDA.CreateElement("HeadPrintType");
            xe.InnerText = SystemParam.m_nHeadPrintType.ToString();
            xe4.AppendChild(xe);

            XmlElement xe5 = m_XDA.CreateElement("PaperWidth");
            xe5.InnerText = SystemParam.m_nPaperWidth.ToString();
            xe4.AppendChild(xe5);

            XmlElement xe1 = m_XDA.CreateElement("PageLength");
            xe1.InnerText = SystemParam.m_nPageLength.ToString();
            xe4.AppendChild(xe1);

            XmlElement xe2 = m_XDA.CreateElement("PageDistance");
            xe2.InnerText = SystemParam.m_nPageDistance.ToString();
            xe4.AppendChild(xe2);

            // Boolean fields serialize as "True" or "False". Convert.ToBoolean on the read side
            // accepts these in any letter case, so saving and then loading returns the same value.
            XmlElement xe3 = m_XDA.CreateElement("DevidePage");
            xe3.InnerText = SystemParam.m_bDevidePage.ToString();
            xe4.AppendChild(xe3);

            XmlElement xe8 = m_XDA.CreateElement("ShowConnecter");
            xe8.InnerText = SystemParam.m_bShowConnecter.ToString();
            xe4.AppendChild(xe8);

            XmlElement xe9 = m_XDA.CreateElement("MirrorImage");
            xe9.InnerText = SystemParam.m_bMirrorImage.ToString();
            xe4.AppendChild(xe9);

            XmlElement xe10 = m_XDA.CreateElement("Rotate180Enabe");
            xe10.InnerText = SystemParam.m_bRotate180Enabe.ToString();
            xe4.AppendChild(xe10);

            // PrintOfferPaper and PrintLaterPaper are integer fields, unlike the boolean
            // PrintOfferClean further down. The reader converts each one with the type it expects,
            // so changing a field's type here also requires changing its conversion in
            // ReadSystemParam.
            XmlElement xe11 = m_XDA.CreateElement("PrintOfferPaper");
            xe11.InnerText = SystemParam.m_nPrintOfferPaper.ToString();
            xe4.AppendChild(xe11);

            XmlElement xe12 = m_XDA.CreateElement("PrintLaterPaper");
            xe12.InnerText = SystemParam.m_nPrintLaterPaper.ToString();
            xe4.AppendChild(xe12);

            XmlElement xe13 = m_XDA.CreateElement("PaperDesignLength");
            xe13.InnerText = SystemParam.m_nPaperDesignLength.ToString();
            xe4.AppendChild(xe13);

            XmlElement xe14 = m_XDA.CreateElement("PaperRealLength");
            xe14.InnerText = SystemParam.m_nPaperRealLength.ToString();
            xe4.AppendChild(xe14);

            XmlElement xe15 = m_XDA.CreateElement("PaperDesignWidth");
            xe15.InnerText = SystemParam.m_nPaperDesignWidth.ToString();
            xe4.AppendChild(xe15);

            XmlElement xe16 = m_XDA.CreateElement("PaperRealWidth");
            xe16.InnerText = SystemParam.m_nPaperRealWidth.ToString();
            xe4.AppendChild(xe16);

            XmlElement xe17 = m_XDA.CreateElement("PrintOfferClean");
            xe17.InnerText = SystemParam.m_bPrintOfferClean.ToString();
            xe4.AppendChild(xe17);

            // The reader converts this value with Convert.ToInt16. A stored count outside the
            // 16-bit signed range (-32768 to 32767) therefore fails to load, even if the field
            // could hold it.
            XmlElement xe18 = m_XDA.CreateElement("BeforeDrawCleanCount");
            xe18.InnerText = SystemParam.m_nBeforeDrawCleanCount.ToString();
            xe4.AppendChild(xe18);

            XmlElement xe19 = m_XDA.CreateElement("PerSectionClean");
            xe19.InnerText = SystemParam.m_bPerSectionClean.ToString();
            xe4.AppendChild(xe19);

            XmlElement xe20 = m_XDA.CreateElement("RotatePagePrint");
            xe20.InnerText = SystemParam.m_bRotatePagePrint.ToString();
            xe4.AppendChild(xe20);

            XmlElement xe28 = m_XDA.CreateElement("PrintDayLimit");
            xe28.InnerText = SystemParam.m_nPrintDayLimit.ToString();
            xe4.AppendChild(xe28);

            // The element name's spelling is matched literally by the reader's case label, so the
            // two strings must be changed together. Otherwise existing files stop loading this
            // value.
            XmlElement xe33 = m_XDA.CreateElement("PrintLenghtLimit");
            xe33.InnerText = SystemParam.m_nPrintLenghtLimit.ToString();
            xe4.AppendChild(xe33);

            XmlElement xe31 = m_XDA.CreateElement("LinePixel");
            xe31.InnerText = SystemParam.m_nLinePixel.ToString();
            xe4.AppendChild(xe31);

            XmlElement xe32 = m_XDA.CreateElement("DXFType");
            xe32.InnerText = SystemParam.m_nDXFType.ToString();
            xe4.AppendChild(xe32);

            // Only m_nDpi is saved here. The print DPI pair SystemParam.m_nPrintDPIX and
            // m_nPrintDPIY is never written, because ReadSystemParam derives it from the print
            // type after loading.
            XmlElement xe35 = m_XDA.CreateElement("DPI");
            xe35.InnerText = SystemParam.m_nDpi.ToString();
            xe4.AppendChild(xe35);

            XmlElement DPIY = m_XDA.CreateElement("PrintStartPosition");
            DPIY.InnerText = SystemParam.m_nPrintStartPosition.ToString();
            xe4.AppendChild(DPIY);

            // Despite its m_n prefix, this field is read back with Convert.ToBoolean. Its text
            // therefore has to be "True" or "False" for the file to load.
            XmlElement xeSuctionEnable = m_XDA.CreateElement("SuctionEnable");
            xeSuctionEnable.InnerText = SystemParam.m_nSuctionEnable.ToString();
            xe4.AppendChild(xeSuctionEnable);

            XmlElement Fan = m_XDA.CreateElement("FanSpeed");
            Fan.InnerText = SystemParam.m_nFanSpeed.ToString();
            xe4.AppendChild(Fan);

            // The IP string is stored as element text without any conversion. The XML writer
            // escapes markup characters such as & and <, and the reader gets the original string
            // back from InnerText.
            XmlElement MachineIP = m_XDA.CreateElement("MachineIP");
            MachineIP.InnerText = SystemParam.m_strMachineIP;
            xe4.AppendChild(MachineIP);

            // ConnectType and TX806WorkTime are the last entries of the UsualParam section. Both
            // are plain integers and are read back with Convert.ToInt32.
            XmlElement ConnectType = m_XDA.CreateElement("ConnectType");
            ConnectType.InnerText = SystemParam.m_nConnectType.ToString();
            xe4.AppendChild(ConnectType);

            XmlElement TX806WorkTime = m_XDA.CreateElement("TX806WorkTime");
            TX806WorkTime.InnerText = SystemParam.m_nTX806WorkTime.ToString();
            xe4.AppendChild(TX806WorkTime);

            // The MachineParam section collects machine tuning values. It also holds one
            // SystemParam flag, IsUseColorPrint, which the reader expects to find here and not in
            // UsualParam.
            XmlElement xe2_3_2 = m_XDA.CreateElement("MachineParam");//机型参数
            xmlelem.AppendChild(xe2_3_2);

            // These four enable flags feed the head count that ReadSystemParam rebuilds for print
            // type 0. They are saved alongside the count already computed at the top of this
            // method.
            XmlElement xe3_3_4 = m_XDA.CreateElement("Head1Enabled");
            xe3_3_4.InnerText = MachineParam.m_bHead1Enabled.ToString();
            xe2_3_2.AppendChild(xe3_3_4);

            XmlElement xe3_3_5 = m_XDA.CreateElement("Head2Enabled");
            xe3_3_5.InnerText = MachineParam.m_bHead2Enabled.ToString();
            xe2_3_2.AppendChild(xe3_3_5);

            XmlElement xe3_3_6 = m_XDA.CreateElement("Head3Enabled");
            xe3_3_6.InnerText = MachineParam.m_bHead3Enabled.ToString();
            xe2_3_2.AppendChild(xe3_3_6);

            XmlElement xe3_3_7 = m_XDA.CreateElement("Head4Enabled");
            xe3_3_7.InnerText = MachineParam.m_bHead4Enabled.ToString();
            xe2_3_2.AppendChild(xe3_3_7);

            // Four horizontal head positions are saved. Only three vertical positions follow, and
            // the reader handles exactly those three names.
            XmlElement xe3_3_8 = m_XDA.CreateElement("Head1Pos");
            xe3_3_8.InnerText = MachineParam.m_nHead1Pos.ToString();
            xe2_3_2.AppendChild(xe3_3_8);

            XmlElement xe3_3_9 = m_XDA.CreateElement("Head2Pos");
            xe3_3_9.InnerText = MachineParam.m_nHead2Pos.ToString();
            xe2_3_2.AppendChild(xe3_3_9);

            XmlElement xe3_3_10 = m_XDA.CreateElement("Head3Pos");
            xe3_3_10.InnerText = MachineParam.m_nHead3Pos.ToString();
            xe2_3_2.AppendChild(xe3_3_10);

            XmlElement xe3_3_11 = m_XDA.CreateElement("Head4Pos");
            xe3_3_11.InnerText = MachineParam.m_nHead4Pos.ToString();
            xe2_3_2.AppendChild(xe3_3_11);

            XmlElement xe3_3_35 = m_XDA.CreateElement("HeadVertical1Pos");
            xe3_3_35.InnerText = MachineParam.m_nHeadVertical1Pos.ToString();
            xe2_3_2.AppendChild(xe3_3_35);

            XmlElement xe3_3_36 = m_XDA.CreateElement("HeadVertical2Pos");
            xe3_3_36.InnerText = MachineParam.m_nHeadVertical2Pos.ToString();
            xe2_3_2.AppendChild(xe3_3_36);

            XmlElement xe3_3_37 = m_XDA.CreateElement("HeadVertical3Pos");
            xe3_3_37.InnerText = MachineParam.m_nHeadVertical3Pos.ToString();
            xe2_3_2.AppendChild(xe3_3_37);

            // Speeds come in three variants: the base value, a TX800 value and a TX806 value. Each
            // variant has its own element and its own case in the reader, so all three are kept
            // independently.
            XmlElement xe3_3_20 = m_XDA.CreateElement("PaperSpeed");
            xe3_3_20.InnerText = MachineParam.m_nPaperSpeed.ToString();
            xe2_3_2.AppendChild(xe3_3_20);

            XmlElement xe3_3_20_2 = m_XDA.CreateElement("PaperSpeedTX800");
            xe3_3_20_2.InnerText = MachineParam.m_nPaperSpeedTX800.ToString();
            xe2_3_2.AppendChild(xe3_3_20_2);

            XmlElement xe3_3_20_3 = m_XDA.CreateElement("PaperSpeedTX806");
            xe3_3_20_3.InnerText = MachineParam.m_nPaperSpeedTX806.ToString();
            xe2_3_2.AppendChild(xe3_3_20_3);


            // Motor speed uses the same three-variant naming as paper speed: a base element, then
            // the TX800 and TX806 elements.
            XmlElement xe3_3_21 = m_XDA.CreateElement("MotorSpeed");
            xe3_3_21.InnerText = MachineParam.m_nMotorSpeed.ToString();
            xe2_3_2.AppendChild(xe3_3_21);

            XmlElement xe3_3_21_2 = m_XDA.CreateElement("MotorSpeedTX800");
            xe3_3_21_2.InnerText = MachineParam.m_nMotorSpeedTX800.ToString();
            xe2_3_2.AppendChild(xe3_3_21_2);

            XmlElement xe3_3_21_3 = m_XDA.CreateElement("MotorSpeedTX806");
            xe3_3_21_3.InnerText = MachineParam.m_nMotorSpeedTX806.ToString();
            xe2_3_2.AppendChild(xe3_3_21_3);


            // From here on, each tuning quantity is written for three levels, High, Middle and
            // Low, and for the base, TX800 and TX806 variants. That gives nine elements per
            // quantity. The reader has one case for each of the nine names.
            XmlElement xe3_3_22 = m_XDA.CreateElement("DoublePrintError_High");
            xe3_3_22.InnerText = MachineParam.m_nDoublePrintError_High.ToString();
            xe2_3_2.AppendChild(xe3_3_22);

            XmlElement xe3_3_23 = m_XDA.CreateElement("DoublePrintError_Middle");
            xe3_3_23.InnerText = MachineParam.m_nDoublePrintError_Middle.ToString();
            xe2_3_2.AppendChild(xe3_3_23);

            XmlElement xe3_3_24 = m_XDA.CreateElement("DoublePrintError_Low");
            xe3_3_24.InnerText = MachineParam.m_nDoublePrintError_Low.ToString();
            xe2_3_2.AppendChild(xe3_3_24);

            XmlElement xe3_3_24_2 = m_XDA.CreateElement("DoublePrintError_HighTX800");
            xe3_3_24_2.InnerText = MachineParam.m_nDoublePrintError_HighTX800.ToString();
            xe2_3_2.AppendChild(xe3_3_24_2);

            XmlElement xe3_3_24_3 = m_XDA.CreateElement("DoublePrintError_MiddleTX800");
            xe3_3_24_3.InnerText = MachineParam.m_nDoublePrintError_MiddleTX800.ToString();
            xe2_3_2.AppendChild(xe3_3_24_3);

            XmlElement xe3_3_24_4 = m_XDA.CreateElement("DoublePrintError_LowTX800");
            xe3_3_24_4.InnerText = MachineParam.m_nDoublePrintError_LowTX800.ToString();
            xe2_3_2.AppendChild(xe3_3_24_4);

            XmlElement xe3_3_24_5 = m_XDA.CreateElement("DoublePrintError_HighTX806");
            xe3_3_24_5.InnerText = MachineParam.m_nDoublePrintError_HighTX806.ToString();
            xe2_3_2.AppendChild(xe3_3_24_5);

            XmlElement xe3_3_24_6 = m_XDA.CreateElement("DoublePrintError_MiddleTX806");
            xe3_3_24_6.InnerText = MachineParam.m_nDoublePrintError_MiddleTX806.ToString();
            xe2_3_2.AppendChild(xe3_3_24_6);

            XmlElement xe3_3_24_7 = m_XDA.CreateElement("DoublePrintError_LowTX806");
            xe3_3_24_7.InnerText = MachineParam.m_nDoublePrintError_LowTX806.ToString();
            xe2_3_2.AppendChild(xe3_3_24_7);

            // The Leftbiansujuli values use the same nine-element layout: three levels for each of
            // the base, TX800 and TX806 variants.
            XmlElement xe3_3_29 = m_XDA.CreateElement("Leftbiansujuli_High");
            xe3_3_29.InnerText = MachineParam.m_nLeftbiansujuli_High.ToString();
            xe2_3_2.AppendChild(xe3_3_29);

            XmlElement xe3_3_30 = m_XDA.CreateElement("Leftbiansujuli_Middle");
            xe3_3_30.InnerText = MachineParam.m_nLeftbiansujuli_Middle.ToString();
            xe2_3_2.AppendChild(xe3_3_30);

            XmlElement xe3_3_31 = m_XDA.CreateElement("Leftbiansujuli_Low");
            xe3_3_31.InnerText = MachineParam.m_nLeftbiansujuli_Low.ToString();
            xe2_3_2.AppendChild(xe3_3_31);

            XmlElement xe3_3_31_2 = m_XDA.CreateElement("Leftbiansujuli_HighTX800");
            xe3_3_31_2.InnerText = MachineParam.m_nLeftbiansujuli_HighTX800.ToString();
            xe2_3_2.AppendChild(xe3_3_31_2);

            XmlElement xe3_3_31_3 = m_XDA.CreateElement("Leftbiansujuli_MiddleTX800");
            xe3_3_31_3.InnerText = MachineParam.m_nLeftbiansujuli_MiddleTX800.ToString();
            xe2_3_2.AppendChild(xe3_3_31_3);

            XmlElement xe3_3_31_4 = m_XDA.CreateElement("Leftbiansujuli_LowTX800");
            xe3_3_31_4.InnerText = MachineParam.m_nLeftbiansujuli_LowTX800.ToString();
            xe2_3_2.AppendChild(xe3_3_31_4);

            XmlElement xe3_3_31_5 = m_XDA.CreateElement("Leftbiansujuli_HighTX806");
            xe3_3_31_5.InnerText = MachineParam.m_nLeftbiansujuli_HighTX806.ToString();
            xe2_3_2.AppendChild(xe3_3_31_5);

            XmlElement xe3_3_31_6 = m_XDA.CreateElement("Leftbiansujuli_MiddleTX806");
            xe3_3_31_6.InnerText = MachineParam.m_nLeftbiansujuli_MiddleTX806.ToString();
            xe2_3_2.AppendChild(xe3_3_31_6);

            XmlElement xe3_3_31_7 = m_XDA.CreateElement("Leftbiansujuli_LowTX806");
            xe3_3_31_7.InnerText = MachineParam.m_nLeftbiansujuli_LowTX806.ToString();
            xe2_3_2.AppendChild(xe3_3_31_7);

            // Right-side counterparts of the previous group, with the same nine-element layout.
            XmlElement xe3_3_32 = m_XDA.CreateElement("Rightbiansujuli_High");
            xe3_3_32.InnerText = MachineParam.m_nRightbiansujuli_High.ToString();
            xe2_3_2.AppendChild(xe3_3_32);

            XmlElement xe3_3_33 = m_XDA.CreateElement("Rightbiansujuli_Middle");
            xe3_3_33.InnerText = MachineParam.m_nRightbiansujuli_Middle.ToString();
            xe2_3_2.AppendChild(xe3_3_33);

            XmlElement xe3_3_34 = m_XDA.CreateElement("Rightbiansujuli_Low");
            xe3_3_34.InnerText = MachineParam.m_nRightbiansujuli_Low.ToString();
            xe2_3_2.AppendChild(xe3_3_34);

            XmlElement xe3_3_34_2 = m_XDA.CreateElement("Rightbiansujuli_HighTX800");
            xe3_3_34_2.InnerText = MachineParam.m_nRightbiansujuli_HighTX800.ToString();
            xe2_3_2.AppendChild(xe3_3_34_2);

            XmlElement xe3_3_34_3 = m_XDA.CreateElement("Rightbiansujuli_MiddleTX800");
            xe3_3_34_3.InnerText = MachineParam.m_nRightbiansujuli_MiddleTX800.ToString();
            xe2_3_2.AppendChild(xe3_3_34_3);

            XmlElement xe3_3_34_4 = m_XDA.CreateElement("Rightbiansujuli_LowTX800");
            xe3_3_34_4.InnerText = MachineParam.m_nRightbiansujuli_LowTX800.ToString();
            xe2_3_2.AppendChild(xe3_3_34_4);

            XmlElement xe3_3_34_5 = m_XDA.CreateElement("Rightbiansujuli_HighTX806");
            xe3_3_34_5.InnerText = MachineParam.m_nRightbiansujuli_HighTX806.ToString();
            xe2_3_2.AppendChild(xe3_3_34_5);

            XmlElement xe3_3_34_6 = m_XDA.CreateElement("Rightbiansujuli_MiddleTX806");
            xe3_3_34_6.InnerText = MachineParam.m_nRightbiansujuli_MiddleTX806.ToString();
            xe2_3_2.AppendChild(xe3_3_34_6);

            XmlElement xe3_3_34_7 = m_XDA.CreateElement("Rightbiansujuli_LowTX806");
            xe3_3_34_7.InnerText = MachineParam.m_nRightbiansujuli_LowTX806.ToString();
            xe2_3_2.AppendChild(xe3_3_34_7);

            // Leftjiexianjiaozheng follows the same nine-element pattern. The IUT308 versions of
            // these values are written separately near the end of the MachineParam section.
            XmlElement xe3_3_12 = m_XDA.CreateElement("Leftjiexianjiaozheng_High");
            xe3_3_12.InnerText = MachineParam.m_nLeftjiexianjiaozheng_High.ToString();
            xe2_3_2.AppendChild(xe3_3_12);

            XmlElement xe3_3_13 = m_XDA.CreateElement("Leftjiexianjiaozheng_Middle");
            xe3_3_13.InnerText = MachineParam.m_nLeftjiexianjiaozheng_Middle.ToString();
            xe2_3_2.AppendChild(xe3_3_13);

            XmlElement xe3_3_14 = m_XDA.CreateElement("Leftjiexianjiaozheng_Low");
            xe3_3_14.InnerText = MachineParam.m_nLeftjiexianjiaozheng_Low.ToString();
            xe2_3_2.AppendChild(xe3_3_14);

            XmlElement xe3_3_14_2 = m_XDA.CreateElement("Leftjiexianjiaozheng_HighTX800");
            xe3_3_14_2.InnerText = MachineParam.m_nLeftjiexianjiaozheng_HighTX800.ToString();
            xe2_3_2.AppendChild(xe3_3_14_2);

            XmlElement xe3_3_14_3 = m_XDA.CreateElement("Leftjiexianjiaozheng_MiddleTX800");
            xe3_3_14_3.InnerText = MachineParam.m_nLeftjiexianjiaozheng_MiddleTX800.ToString();
            xe2_3_2.AppendChild(xe3_3_14_3);

            XmlElement xe3_3_14_4 = m_XDA.CreateElement("Leftjiexianjiaozheng_LowTX800");
            xe3_3_14_4.InnerText = MachineParam.m_nLeftjiexianjiaozheng_LowTX800.ToString();
            xe2_3_2.AppendChild(xe3_3_14_4);

            XmlElement xe3_3_14_5 = m_XDA.CreateElement("Leftjiexianjiaozheng_HighTX806");
            xe3_3_14_5.InnerText = MachineParam.m_nLeftjiexianjiaozheng_HighTX806.ToString();
            xe2_3_2.AppendChild(xe3_3_14_5);

            XmlElement xe3_3_14_6 = m_XDA.CreateElement("Leftjiexianjiaozheng_MiddleTX806");
            xe3_3_14_6.InnerText = MachineParam.m_nLeftjiexianjiaozheng_MiddleTX806.ToString();
            xe2_3_2.AppendChild(xe3_3_14_6);

            XmlElement xe3_3_14_7 = m_XDA.CreateElement("Leftjiexianjiaozheng_LowTX806");
            xe3_3_14_7.InnerText = MachineParam.m_nLeftjiexianjiaozheng_LowTX806.ToString();
            xe2_3_2.AppendChild(xe3_3_14_7);

            // Right-side counterparts of the Leftjiexianjiaozheng group, again three levels across
            // three variants.
            XmlElement xe3_3_15 = m_XDA.CreateElement("Rightjiexianjiaozheng_High");
            xe3_3_15.InnerText = MachineParam.m_nRightjiexianjiaozheng_High.ToString();
            xe2_3_2.AppendChild(xe3_3_15);

            XmlElement xe3_3_16 = m_XDA.CreateElement("Rightjiexianjiaozheng_Middle");
            xe3_3_16.InnerText = MachineParam.m_nRightjiexianjiaozheng_Middle.ToString();
            xe2_3_2.AppendChild(xe3_3_16);

            XmlElement xe3_3_17 = m_XDA.CreateElement("Rightjiexianjiaozheng_Low");
            xe3_3_17.InnerText = MachineParam.m_nRightjiexianjiaozheng_Low.ToString();
            xe2_3_2.AppendChild(xe3_3_17);

            XmlElement xe3_3_17_2 = m_XDA.CreateElement("Rightjiexianjiaozheng_HighTX800");
            xe3_3_17_2.InnerText = MachineParam.m_nRightjiexianjiaozheng_HighTX800.ToString();
            xe2_3_2.AppendChild(xe3_3_17_2);

            XmlElement xe3_3_17_3 = m_XDA.CreateElement("Rightjiexianjiaozheng_MiddleTX800");
            xe3_3_17_3.InnerText = MachineParam.m_nRightjiexianjiaozheng_MiddleTX800.ToString();
            xe2_3_2.AppendChild(xe3_3_17_3);

            XmlElement xe3_3_17_4 = m_XDA.CreateElement("Rightjiexianjiaozheng_LowTX800");
            xe3_3_17_4.InnerText = MachineParam.m_nRightjiexianjiaozheng_LowTX800.ToString();
            xe2_3_2.AppendChild(xe3_3_17_4);

            XmlElement xe3_3_17_5 = m_XDA.CreateElement("Rightjiexianjiaozheng_HighTX806");
            xe3_3_17_5.InnerText = MachineParam.m_nRightjiexianjiaozheng_HighTX806.ToString();
            xe2_3_2.AppendChild(xe3_3_17_5);

            XmlElement xe3_3_17_6 = m_XDA.CreateElement("Rightjiexianjiaozheng_MiddleTX806");
            xe3_3_17_6.InnerText = MachineParam.m_nRightjiexianjiaozheng_MiddleTX806.ToString();
            xe2_3_2.AppendChild(xe3_3_17_6);

            XmlElement xe3_3_17_7 = m_XDA.CreateElement("Rightjiexianjiaozheng_LowTX806");
            xe3_3_17_7.InnerText = MachineParam.m_nRightjiexianjiaozheng_LowTX806.ToString();
            xe2_3_2.AppendChild(xe3_3_17_7);

            // LineCheck and SpeedDis are saved only in the base variant, at three levels each,
            // with no TX800 or TX806 copies.
            XmlElement xe3_3_18 = m_XDA.CreateElement("LeftLineCheck_High");
            xe3_3_18.InnerText = MachineParam.m_nLeftLineCheck_High.ToString();
            xe2_3_2.AppendChild(xe3_3_18);

            XmlElement xe3_3_19 = m_XDA.CreateElement("LeftLineCheck_Middle");
            xe3_3_19.InnerText = MachineParam.m_nLeftLineCheck_Middle.ToString();
            xe2_3_2.AppendChild(xe3_3_19);

            XmlElement xe3_3_20_Low = m_XDA.CreateElement("LeftLineCheck_Low");
            xe3_3_20_Low.InnerText = MachineParam.m_nLeftLineCheck_Low.ToString();
            xe2_3_2.AppendChild(xe3_3_20_Low);

            // LeftSpeedDis has three level elements. They are read back into the matching High,
            // Middle and Low fields.
            XmlElement xe3_3_21_LeftSpeedDis_High = m_XDA.CreateElement("LeftSpeedDis_High");
            xe3_3_21_LeftSpeedDis_High.InnerText = MachineParam.m_nLeftSpeedDis_High.ToString();
            xe2_3_2.AppendChild(xe3_3_21_LeftSpeedDis_High);

            XmlElement xe3_3_22_LeftSpeedDis_Middle = m_XDA.CreateElement("LeftSpeedDis_Middle");
            xe3_3_22_LeftSpeedDis_Middle.InnerText = MachineParam.m_nLeftSpeedDis_Middle.ToString();
            xe2_3_2.AppendChild(xe3_3_22_LeftSpeedDis_Middle);

            XmlElement xe3_3_23_LeftSpeedDis_Low = m_XDA.CreateElement("LeftSpeedDis_Low");
            xe3_3_23_LeftSpeedDis_Low.InnerText = MachineParam.m_nLeftSpeedDis_Low.ToString();
            xe2_3_2.AppendChild(xe3_3_23_LeftSpeedDis_Low);

            // RightLineCheck mirrors LeftLineCheck, with one element per level and no machine
            // variants.
            XmlElement xe3_3_24_RightLineCheck_High = m_XDA.CreateElement("RightLineCheck_High");
            xe3_3_24_RightLineCheck_High.InnerText = MachineParam.m_nRightLineCheck_High.ToString();
            xe2_3_2.AppendChild(xe3_3_24_RightLineCheck_High);

            XmlElement xe3_3_25_RightLineCheck_Middle = m_XDA.CreateElement("RightLineCheck_Middle");
            xe3_3_25_RightLineCheck_Middle.InnerText = MachineParam.m_nRightLineCheck_Middle.ToString();
            xe2_3_2.AppendChild(xe3_3_25_RightLineCheck_Middle);

            XmlElement xe3_3_25_RightLineCheck_Low = m_XDA.CreateElement("RightLineCheck_Low");
            xe3_3_25_RightLineCheck_Low.InnerText = MachineParam.m_nRightLineCheck_Low.ToString();
            xe2_3_2.AppendChild(xe3_3_25_RightLineCheck_Low);

            // RightSpeedDis mirrors LeftSpeedDis, again only in the base variant.
            XmlElement xe3_3_27_RightSpeedDis_High = m_XDA.CreateElement("RightSpeedDis_High");
            xe3_3_27_RightSpeedDis_High.InnerText = MachineParam.m_nRightSpeedDis_High.ToString();
            xe2_3_2.AppendChild(xe3_3_27_RightSpeedDis_High);

            XmlElement xe3_3_28_RightSpeedDis_Middle = m_XDA.CreateElement("RightSpeedDis_Middle");
            xe3_3_28_RightSpeedDis_Middle.InnerText = MachineParam.m_nRightSpeedDis_Middle.ToString();
            xe2_3_2.AppendChild(xe3_3_28_RightSpeedDis_Middle);

            XmlElement xe3_3_29_RightSpeedDis_Low = m_XDA.CreateElement("RightSpeedDis_Low");
            xe3_3_29_RightSpeedDis_Low.InnerText = MachineParam.m_nRightSpeedDis_Low.ToString();
            xe2_3_2.AppendChild(xe3_3_29_RightSpeedDis_Low);

            // Buffer distances return to the full nine-element layout: three levels for each of
            // the base, TX800 and TX806 variants.
            XmlElement xe3_3_31_LeftBufferDis_High = m_XDA.CreateElement("LeftBufferDis_High");
            xe3_3_31_LeftBufferDis_High.InnerText = MachineParam.m_nLeftBufferDis_High.ToString();
            xe2_3_2.AppendChild(xe3_3_31_LeftBufferDis_High);

            XmlElement xe3_3_32_LeftBufferDis_Middle = m_XDA.CreateElement("LeftBufferDis_Middle");
            xe3_3_32_LeftBufferDis_Middle.InnerText = MachineParam.m_nLeftBufferDis_Middle.ToString();
            xe2_3_2.AppendChild(xe3_3_32_LeftBufferDis_Middle);

            XmlElement xe3_3_33_LeftBufferDis_Low = m_XDA.CreateElement("LeftBufferDis_Low");
            xe3_3_33_LeftBufferDis_Low.InnerText = MachineParam.m_nLeftBufferDis_Low.ToString();
            xe2_3_2.AppendChild(xe3_3_33_LeftBufferDis_Low);

            XmlElement xe3_3_33_2 = m_XDA.CreateElement("LeftBufferDis_HighTX800");
            xe3_3_33_2.InnerText = MachineParam.m_nLeftBufferDis_HighTX800.ToString();
            xe2_3_2.AppendChild(xe3_3_33_2);

            XmlElement xe3_3_33_3 = m_XDA.CreateElement("LeftBufferDis_MiddleTX800");
            xe3_3_33_3.InnerText = MachineParam.m_nLeftBufferDis_MiddleTX800.ToString();
            xe2_3_2.AppendChild(xe3_3_33_3);

            XmlElement xe3_3_33_4 = m_XDA.CreateElement("LeftBufferDis_LowTX800");
            xe3_3_33_4.InnerText = MachineParam.m_nLeftBufferDis_LowTX800.ToString();
            xe2_3_2.AppendChild(xe3_3_33_4);

            XmlElement xe3_3_33_5 = m_XDA.CreateElement("LeftBufferDis_HighTX806");
            xe3_3_33_5.InnerText = MachineParam.m_nLeftBufferDis_HighTX806.ToString();
            xe2_3_2.AppendChild(xe3_3_33_5);

            XmlElement xe3_3_33_6 = m_XDA.CreateElement("LeftBufferDis_MiddleTX806");
            xe3_3_33_6.InnerText = MachineParam.m_nLeftBufferDis_MiddleTX806.ToString();
            xe2_3_2.AppendChild(xe3_3_33_6);

            XmlElement xe3_3_33_7 = m_XDA.CreateElement("LeftBufferDis_LowTX806");
            xe3_3_33_7.InnerText = MachineParam.m_nLeftBufferDis_LowTX806.ToString();
            xe2_3_2.AppendChild(xe3_3_33_7);

            // Right-side buffer distances, in the same nine-element layout as the left side.
            XmlElement xe3_3_34_RightBufferDis_High = m_XDA.CreateElement("RightBufferDis_High");
            xe3_3_34_RightBufferDis_High.InnerText = MachineParam.m_nRightBufferDis_High.ToString();
            xe2_3_2.AppendChild(xe3_3_34_RightBufferDis_High);

            XmlElement xe3_3_35_RightBufferDis_Middle = m_XDA.CreateElement("RightBufferDis_Middle");
            xe3_3_35_RightBufferDis_Middle.InnerText = MachineParam.m_nRightBufferDis_Middle.ToString();
            xe2_3_2.AppendChild(xe3_3_35_RightBufferDis_Middle);

            XmlElement xe3_3_36_RightBufferDis_Low = m_XDA.CreateElement("RightBufferDis_Low");
            xe3_3_36_RightBufferDis_Low.InnerText = MachineParam.m_nRightBufferDis_Low.ToString();
            xe2_3_2.AppendChild(xe3_3_36_RightBufferDis_Low);

            XmlElement xe3_3_36_2 = m_XDA.CreateElement("RightBufferDis_HighTX800");
            xe3_3_36_2.InnerText = MachineParam.m_nRightBufferDis_HighTX800.ToString();
            xe2_3_2.AppendChild(xe3_3_36_2);

            XmlElement xe3_3_36_3 = m_XDA.CreateElement("RightBufferDis_MiddleTX800");
            xe3_3_36_3.InnerText = MachineParam.m_nRightBufferDis_MiddleTX800.ToString();
            xe2_3_2.AppendChild(xe3_3_36_3);

            XmlElement xe3_3_36_4 = m_XDA.CreateElement("RightBufferDis_LowTX800");
            xe3_3_36_4.InnerText = MachineParam.m_nRightBufferDis_LowTX800.ToString();
            xe2_3_2.AppendChild(xe3_3_36_4);

            XmlElement xe3_3_36_5 = m_XDA.CreateElement("RightBufferDis_HighTX806");
            xe3_3_36_5.InnerText = MachineParam.m_nRightBufferDis_HighTX806.ToString();
            xe2_3_2.AppendChild(xe3_3_36_5);

            XmlElement xe3_3_36_6 = m_XDA.CreateElement("RightBufferDis_MiddleTX806");
            xe3_3_36_6.InnerText = MachineParam.m_nRightBufferDis_MiddleTX806.ToString();
            xe2_3_2.AppendChild(xe3_3_36_6);

            XmlElement xe3_3_36_7 = m_XDA.CreateElement("RightBufferDis_LowTX806");
            xe3_3_36_7.InnerText = MachineParam.m_nRightBufferDis_LowTX806.ToString();
            xe2_3_2.AppendChild(xe3_3_36_7);

            // This writes the count computed at the start of the method. On reading, the stored
            // number is replaced again by a fresh count for print types 0 to 3, so for those types
            // this element has no lasting effect.
            XmlElement xe3_3_41 = m_XDA.CreateElement("HeadNum");
            xe3_3_41.InnerText = MachineParam.m_nHeadNum.ToString();
            xe2_3_2.AppendChild(xe3_3_41);

            // There is one Zouzhimaichong value per head for the base variant. TX800 and TX806
            // each keep only a head 1 value, written right after the four base values.
            XmlElement xe3_3_42 = m_XDA.CreateElement("Head1Zouzhimaichong");
            xe3_3_42.InnerText = MachineParam.m_nHead1Zouzhimaichong.ToString();
            xe2_3_2.AppendChild(xe3_3_42);

            XmlElement xe3_3_43 = m_XDA.CreateElement("Head2Zouzhimaichong");
            xe3_3_43.InnerText = MachineParam.m_nHead2Zouzhimaichong.ToString();
            xe2_3_2.AppendChild(xe3_3_43);

            XmlElement xe3_3_44 = m_XDA.CreateElement("Head3Zouzhimaichong");
            xe3_3_44.InnerText = MachineParam.m_nHead3Zouzhimaichong.ToString();
            xe2_3_2.AppendChild(xe3_3_44);

            XmlElement xe3_3_45 = m_XDA.CreateElement("Head4Zouzhimaichong");
            xe3_3_45.InnerText = MachineParam.m_nHead4Zouzhimaichong.ToString();
            xe2_3_2.AppendChild(xe3_3_45);

            XmlElement xe3_3_45_2 = m_XDA.CreateElement("Head1ZouzhimaichongTX800");
            xe3_3_45_2.InnerText = MachineParam.m_nHead1ZouzhimaichongTX800.ToString();
            xe2_3_2.AppendChild(xe3_3_45_2);

            XmlElement xe3_3_45_3 = m_XDA.CreateElement("Head1ZouzhimaichongTX806");
            xe3_3_45_3.InnerText = MachineParam.m_nHead1ZouzhimaichongTX806.ToString();
            xe2_3_2.AppendChild(xe3_3_45_3);

            // The four DisSpace values are written unchanged, but ReadSystemParam clamps each to
            // the range -10 to 10. A saved 14 therefore loads as 10.
            XmlElement xe3_3_46 = m_XDA.CreateElement("Print1DisSpace");
            xe3_3_46.InnerText = MachineParam.m_nPrint1DisSpace.ToString();
            xe2_3_2.AppendChild(xe3_3_46);

            XmlElement xe3_3_47 = m_XDA.CreateElement("Print2DisSpace");
            xe3_3_47.InnerText = MachineParam.m_nPrint2DisSpace.ToString();
            xe2_3_2.AppendChild(xe3_3_47);

            XmlElement xe3_3_48 = m_XDA.CreateElement("Print3DisSpace");
            xe3_3_48.InnerText = MachineParam.m_nPrint3DisSpace.ToString();
            xe2_3_2.AppendChild(xe3_3_48);

            XmlElement xe3_3_49 = m_XDA.CreateElement("Print4DisSpace");
            xe3_3_49.InnerText = MachineParam.m_nPrint4DisSpace.ToString();
            xe2_3_2.AppendChild(xe3_3_49);

            // This element's name keeps the field's m_b prefix. The reader matches the same full
            // string, so the prefix cannot be dropped from only one side.
            XmlElement xe3_3_50 = m_XDA.CreateElement("m_bEconomicalPrintingInk");
            xe3_3_50.InnerText = MachineParam.m_bEconomicalPrintingInk.ToString();
            xe2_3_2.AppendChild(xe3_3_50);

            // These cutting settings are integers and booleans written with plain ToString. The
            // reader converts each with the same type.
            XmlElement xe2_3_3 = m_XDA.CreateElement("Cutmodel");
            xe2_3_3.InnerText = MachineParam.Cutmodel.ToString();
            xe2_3_2.AppendChild(xe2_3_3);
            XmlElement xe2_3_4 = m_XDA.CreateElement("AutoRoi");
            xe2_3_4.InnerText = MachineParam.AutoRoi.ToString();
            xe2_3_2.AppendChild(xe2_3_4);
            XmlElement xe2_3_5 = m_XDA.CreateElement("Identify_T");
            xe2_3_5.InnerText = MachineParam.Identify_T.ToString();
            xe2_3_2.AppendChild(xe2_3_5);
            XmlElement xe2_3_6 = m_XDA.CreateElement("CutPaper");
            xe2_3_6.InnerText = MachineParam.CutPaper.ToString();
            xe2_3_2.AppendChild(xe2_3_6);
            XmlElement xe2_3_7 = m_XDA.CreateElement("CutBegin");
            xe2_3_7.InnerText = MachineParam.CutBegin.ToString();
            xe2_3_2.AppendChild(xe2_3_7);
            XmlElement xe2_3_8 = m_XDA.CreateElement("CutMiddle");
            xe2_3_8.InnerText = MachineParam.CutMiddle.ToString();
            xe2_3_2.AppendChild(xe2_3_8);
            XmlElement xe2_3_9 = m_XDA.CreateElement("CutEnd");
            xe2_3_9.InnerText = MachineParam.CutEnd.ToString();
            xe2_3_2.AppendChild(xe2_3_9);
            XmlElement xe2_3_10 = m_XDA.CreateElement("CutSpeed");
            xe2_3_10.InnerText = MachineParam.CutSpeed.ToString();
            xe2_3_2.AppendChild(xe2_3_10);
            // The knife press values are integers. The two knife cut lengths that follow are
            // written with the invariant culture.
            XmlElement xe2_3_11 = m_XDA.CreateElement("AllKnifePress");
            xe2_3_11.InnerText = MachineParam.AllKnifePress.ToString();
            xe2_3_2.AppendChild(xe2_3_11);
            XmlElement xe2_3_12 = m_XDA.CreateElement("HalfKnifePress");
            xe2_3_12.InnerText = MachineParam.HalfKnifePress.ToString();
            xe2_3_2.AppendChild(xe2_3_12);
            // Fractional values are written with the invariant culture, so the decimal separator
            // is always a dot whatever the machine's regional settings. For example, 12.5 is
            // stored as "12.5" and not "12,5".
            XmlElement xe2_3_13 = m_XDA.CreateElement("AllKnifeCutLength");
            xe2_3_13.InnerText = MachineParam.AllKnifeCutLength.ToString(CultureInfo.InvariantCulture);
            xe2_3_2.AppendChild(xe2_3_13);
            XmlElement xe2_3_14 = m_XDA.CreateElement("HalfKnifeCutLength");
            xe2_3_14.InnerText = MachineParam.HalfKnifeCutLength.ToString(CultureInfo.InvariantCulture);
            xe2_3_2.AppendChild(xe2_3_14);
            // The PrintCut offsets, the closed angle offset and the advance length all use the
            // same invariant formatting. The reader applies its separator-tolerant parsing to each
            // of them.
            XmlElement xe2_3_15 = m_XDA.CreateElement("PrintCut_x");
            xe2_3_15.InnerText = MachineParam.PrintCut_x.ToString(CultureInfo.InvariantCulture);
            xe2_3_2.AppendChild(xe2_3_15);
            XmlElement xe2_3_16 = m_XDA.CreateElement("PrintCut_y");
            xe2_3_16.InnerText = MachineParam.PrintCut_y.ToString(CultureInfo.InvariantCulture);
            xe2_3_2.AppendChild(xe2_3_16);
            XmlElement xe2_3_17 = m_XDA.CreateElement("ClosedAngle_offset");
            xe2_3_17.InnerText = MachineParam.ClosedAngle_offset.ToString(CultureInfo.InvariantCulture);
            xe2_3_2.AppendChild(xe2_3_17);
            XmlElement xe2_3_18 = m_XDA.CreateElement("AdvanceIntoPaperLength");
            xe2_3_18.InnerText = MachineParam.AdvanceIntoPaperLength.ToString(CultureInfo.InvariantCulture);
            xe2_3_2.AppendChild(xe2_3_18);

            // The print type is saved here. When the file is loaded, it selects which enable flags
            // are counted and which DPI pair is set, but only after every element has been read,
            // so its position in the file does not matter.
            XmlElement xePrintType = m_XDA.CreateElement("PrintType");
            xePrintType.InnerText = MachineParam.m_nPrintType.ToString();
            xe2_3_2.AppendChild(xePrintType);

            // There are six pass positions, followed by six matching enable flags. Each is read
            // back by its own case label.
            XmlElement xePass1Pos = m_XDA.CreateElement("Pass1Pos");
            xePass1Pos.InnerText = MachineParam.m_nPass1Pos.ToString();
            xe2_3_2.AppendChild(xePass1Pos);

            XmlElement xePass2Pos = m_XDA.CreateElement("Pass2Pos");
            xePass2Pos.InnerText = MachineParam.m_nPass2Pos.ToString();
            xe2_3_2.AppendChild(xePass2Pos);

            XmlElement xePass3Pos = m_XDA.CreateElement("Pass3Pos");
            xePass3Pos.InnerText = MachineParam.m_nPass3Pos.ToString();
            xe2_3_2.AppendChild(xePass3Pos);

            XmlElement xePass4Pos = m_XDA.CreateElement("Pass4Pos");
            xePass4Pos.InnerText = MachineParam.m_nPass4Pos.ToString();
            xe2_3_2.AppendChild(xePass4Pos);

            XmlElement xePass5Pos = m_XDA.CreateElement("Pass5Pos");
            xePass5Pos.InnerText = MachineParam.m_nPass5Pos.ToString();
            xe2_3_2.AppendChild(xePass5Pos);

            XmlElement xePass6Pos = m_XDA.CreateElement("Pass6Pos");
            xePass6Pos.InnerText = MachineParam.m_nPass6Pos.ToString();
            xe2_3_2.AppendChild(xePass6Pos);

            XmlElement xePass1Enabled = m_XDA.CreateElement("Pass1Enabled");
            xePass1Enabled.InnerText = MachineParam.m_bPass1Enabled.ToString();
            xe2_3_2.AppendChild(xePass1Enabled);

            XmlElement xePass2Enabled = m_XDA.CreateElement("Pass2Enabled");
            xePass2Enabled.InnerText = MachineParam.m_bPass2Enabled.ToString();
            xe2_3_2.AppendChild(xePass2Enabled);

            XmlElement xePass3Enabled = m_XDA.CreateElement("Pass3Enabled");
            xePass3Enabled.InnerText = MachineParam.m_bPass3Enabled.ToString();
            xe2_3_2.AppendChild(xePass3Enabled);
            XmlElement xePass4Enabled = m_XDA.CreateElement("Pass4Enabled");
            xePass4Enabled.InnerText = MachineParam.m_bPass4Enabled.ToString();
            xe2_3_2.AppendChild(xePass4Enabled);

            XmlElement xePass5Enabled = m_XDA.CreateElement("Pass5Enabled");
            xePass5Enabled.InnerText = MachineParam.m_bPass5Enabled.ToString();
            xe2_3_2.AppendChild(xePass5Enabled);

            XmlElement xePass6Enabled = m_XDA.CreateElement("Pass6Enabled");
            xePass6Enabled.InnerText = MachineParam.m_bPass6Enabled.ToString();
            xe2_3_2.AppendChild(xePass6Enabled);

            // PumpHeight and XiMoTimes are saved as plain integers, ahead of the 806-suffixed copy
            // of the whole pass block.
            XmlElement xePumpHeight = m_XDA.CreateElement("PumpHeight");
            xePumpHeight.InnerText = MachineParam.m_nPumpHeight.ToString();
            xe2_3_2.AppendChild(xePumpHeight);

            XmlElement xeXiMoTimes = m_XDA.CreateElement("XiMoTimes");
            xeXiMoTimes.InnerText = MachineParam.m_nXiMoTimes.ToString();
            xe2_3_2.AppendChild(xeXiMoTimes);

            // The 806-suffixed elements repeat the pass positions, pass enable flags, pump height
            // and XiMoTimes as a separate set. Reading fills separate fields, so changing one set
            // leaves the other untouched.
            XmlElement xePass1Pos806 = m_XDA.CreateElement("Pass1Pos806");
            xePass1Pos806.InnerText = MachineParam.m_nPass1Pos806.ToString();
            xe2_3_2.AppendChild(xePass1Pos806);

            XmlElement xePass2Pos806 = m_XDA.CreateElement("Pass2Pos806");
            xePass2Pos806.InnerText = MachineParam.m_nPass2Pos806.ToString();
            xe2_3_2.AppendChild(xePass2Pos806);

            XmlElement xePass3Pos806 = m_XDA.CreateElement("Pass3Pos806");
            xePass3Pos806.InnerText = MachineParam.m_nPass3Pos806.ToString();
            xe2_3_2.AppendChild(xePass3Pos806);

            XmlElement xePass4Pos806 = m_XDA.CreateElement("Pass4Pos806");
            xePass4Pos806.InnerText = MachineParam.m_nPass4Pos806.ToString();
            xe2_3_2.AppendChild(xePass4Pos806);

            XmlElement xePass5Pos806 = m_XDA.CreateElement("Pass5Pos806");
            xePass5Pos806.InnerText = MachineParam.m_nPass5Pos806.ToString();
            xe2_3_2.AppendChild(xePass5Pos806);

            XmlElement xePass6Pos806 = m_XDA.CreateElement("Pass6Pos806");
            xePass6Pos806.InnerText = MachineParam.m_nPass6Pos806.ToString();
            xe2_3_2.AppendChild(xePass6Pos806);

            XmlElement xePass1Enabled806 = m_XDA.CreateElement("Pass1Enabled806");
            xePass1Enabled806.InnerText = MachineParam.m_bPass1Enabled806.ToString();
            xe2_3_2.AppendChild(xePass1Enabled806);

            XmlElement xePass2Enabled806 = m_XDA.CreateElement("Pass2Enabled806");
            xePass2Enabled806.InnerText = MachineParam.m_bPass2Enabled806.ToString();
            xe2_3_2.AppendChild(xePass2Enabled806);

            XmlElement xePass3Enabled806 = m_XDA.CreateElement("Pass3Enabled806");
            xePass3Enabled806.InnerText = MachineParam.m_bPass3Enabled806.ToString();
            xe2_3_2.AppendChild(xePass3Enabled806);
            XmlElement xePass4Enabled806 = m_XDA.CreateElement("Pass4Enabled806");
            xePass4Enabled806.InnerText = MachineParam.m_bPass4Enabled806.ToString();
            xe2_3_2.AppendChild(xePass4Enabled806);

            XmlElement xePass5Enabled806 = m_XDA.CreateElement("Pass5Enabled806");
            xePass5Enabled806.InnerText = MachineParam.m_bPass5Enabled806.ToString();
            xe2_3_2.AppendChild(xePass5Enabled806);

            XmlElement xePass6Enabled806 = m_XDA.CreateElement("Pass6Enabled806");
            xePass6Enabled806.InnerText = MachineParam.m_bPass6Enabled806.ToString();
            xe2_3_2.AppendChild(xePass6Enabled806);

            XmlElement xePumpHeight806 = m_XDA.CreateElement("PumpHeight806");
            xePumpHeight806.InnerText = MachineParam.m_nPumpHeight806.ToString();
            xe2_3_2.AppendChild(xePumpHeight806);

            XmlElement xeXiMoTimes806 = m_XDA.CreateElement("XiMoTimes806");
            xeXiMoTimes806.InnerText = MachineParam.m_nXiMoTimes806.ToString();
            xe2_3_2.AppendChild(xeXiMoTimes806);

            // QieGeAllKill is an integer, converted with Convert.ToInt32 when read.
            XmlElement xeQieGeAllKill = m_XDA.CreateElement("QieGeAllKill");
            xeQieGeAllKill.InnerText = MachineParam.QieGeAllKill.ToString();
            xe2_3_2.AppendChild(xeQieGeAllKill);

            // This value comes from SystemParam but is stored inside the MachineParam section. The
            // reader looks for it in the same section, so moving it to UsualParam on only one side
            // would stop it from loading.
            XmlElement xeIsUseColorPrint = m_XDA.CreateElement("IsUseColorPrint");
            xeIsUseColorPrint.InnerText = SystemParam.m_bIsUseColorPrint.ToString();
            xe2_3_2.AppendChild(xeIsUseColorPrint);

            // The element name is lower case while the field name carries an m_n prefix. The
            // reader's case label uses the lower-case form.
            XmlElement xeMaPanLeiXing = m_XDA.CreateElement("mapanleixing");
            xeMaPanLeiXing.InnerText = MachineParam.m_nmapanleixing.ToString();
            xe2_3_2.AppendChild(xeMaPanLeiXing);

            // These three values are written with the invariant culture and read back with
            // Convert.ToSingle. Their text therefore uses a dot as the decimal separator, for
            // example "0.75".
            XmlElement xeHP45bili = m_XDA.CreateElement("HP45bili");
            xeHP45bili.InnerText = MachineParam.m_fHP45bili.ToString(CultureInfo.InvariantCulture);
            xe2_3_2.AppendChild(xeHP45bili);

            XmlElement xeTX800bili = m_XDA.CreateElement("TX800bili");
            xeTX800bili.InnerText = MachineParam.m_fTX800bili.ToString(CultureInfo.InvariantCulture);
            xe2_3_2.AppendChild(xeTX800bili);

            XmlElement xeTX806bili = m_XDA.CreateElement("TX806bili");
            xeTX806bili.InnerText = MachineParam.m_fTX806bili.ToString(CultureInfo.InvariantCulture);
            xe2_3_2.AppendChild(xeTX806bili);

            //IUT308
            XmlElement xePaperSpeedIUT308 = m_XDA.CreateElement("PaperSpeedIUT308");
            // The IUT308 block is written level by level: High, then Middle, then Low. Within each
            // level come the DoublePrintError, buffer distances, Jiexianjiaozheng and Biansujuli
            // values. Speed and motor speed come first as single values.
            xePaperSpeedIUT308.InnerText = MachineParam.m_nPaperSpeedIUT308.ToString();
            xe2_3_2.AppendChild(xePaperSpeedIUT308);

            XmlElement xeMotorSpeedIUT308 = m_XDA.CreateElement("MotorSpeedIUT308");
            xeMotorSpeedIUT308.InnerText = MachineParam.m_nMotorSpeedIUT308.ToString();
            xe2_3_2.AppendChild(xeMotorSpeedIUT308);

            XmlElement xeDoublePrintError_HighIUT308 = m_XDA.CreateElement("DoublePrintError_HighIUT308");
            xeDoublePrintError_HighIUT308.InnerText = MachineParam.m_nDoublePrintError_HighIUT308.ToString();
            xe2_3_2.AppendChild(xeDoublePrintError_HighIUT308);

            XmlElement xeLeftBufferDis_HighIUT308 = m_XDA.CreateElement("LeftBufferDis_HighIUT308");
            xeLeftBufferDis_HighIUT308.InnerText = MachineParam.m_nLeftBufferDis_HighIUT308.ToString();
            xe2_3_2.AppendChild(xeLeftBufferDis_HighIUT308);

            XmlElement xeRightBufferDis_HighIUT308 = m_XDA.CreateElement("RightBufferDis_HighIUT308");
            xeRightBufferDis_HighIUT308.InnerText = MachineParam.m_nRightBufferDis_HighIUT308.ToString();
            xe2_3_2.AppendChild(xeRightBufferDis_HighIUT308);

            XmlElement xeLeftjiexianjiaozheng_HighIUT308 = m_XDA.CreateElement("Leftjiexianjiaozheng_HighIUT308");
            xeLeftjiexianjiaozheng_HighIUT308.InnerText = MachineParam.m_nLeftjiexianjiaozheng_HighIUT308.ToString();
            xe2_3_2.AppendChild(xeLeftjiexianjiaozheng_HighIUT308);

            XmlElement xeRightjiexianjiaozheng_HighIUT308 = m_XDA.CreateElement("Rightjiexianjiaozheng_HighIUT308");
            xeRightjiexianjiaozheng_HighIUT308.InnerText = MachineParam.m_nRightjiexianjiaozheng_HighIUT308.ToString();
            xe2_3_2.AppendChild(xeRightjiexianjiaozheng_HighIUT308);

            XmlElement xeLeftbiansujuli_HighIUT308 = m_XDA.CreateElement("Leftbiansujuli_HighIUT308");
            xeLeftbiansujuli_HighIUT308.InnerText = MachineParam.m_nLeftbiansujuli_HighIUT308.ToString();
            xe2_3_2.AppendChild(xeLeftbiansujuli_HighIUT308);

            XmlElement xeRightbiansujuli_HighIUT308 = m_XDA.CreateElement("Rightbiansujuli_HighIUT308");
            xeRightbiansujuli_HighIUT308.InnerText = MachineParam.m_nRightbiansujuli_HighIUT308.ToString();
            xe2_3_2.AppendChild(xeRightbiansujuli_HighIUT308);

            // The Middle-level IUT308 values use the same element order as the High level.
            XmlElement xeDoublePrintError_MiddleIUT308 = m_XDA.CreateElement("DoublePrintError_MiddleIUT308");
            xeDoublePrintError_MiddleIUT308.InnerText = MachineParam.m_nDoublePrintError_MiddleIUT308.ToString();
            xe2_3_2.AppendChild(xeDoublePrintError_MiddleIUT308);

            XmlElement xeLeftBufferDis_MiddleIUT308 = m_XDA.CreateElement("LeftBufferDis_MiddleIUT308");
            xeLeftBufferDis_MiddleIUT308.InnerText = MachineParam.m_nLeftBufferDis_MiddleIUT308.ToString();
            xe2_3_2.AppendChild(xeLeftBufferDis_MiddleIUT308);

            XmlElement xeRightBufferDis_MiddleIUT308 = m_XDA.CreateElement("RightBufferDis_MiddleIUT308");
            xeRightBufferDis_MiddleIUT308.InnerText = MachineParam.m_nRightBufferDis_MiddleIUT308.ToString();
            xe2_3_2.AppendChild(xeRightBufferDis_MiddleIUT308);

            XmlElement xeLeftjiexianjiaozheng_MiddleIUT308 = m_XDA.CreateElement("Leftjiexianjiaozheng_MiddleIUT308");
            xeLeftjiexianjiaozheng_MiddleIUT308.InnerText = MachineParam.m_nLeftjiexianjiaozheng_MiddleIUT308.ToString();
            xe2_3_2.AppendChild(xeLeftjiexianjiaozheng_MiddleIUT308);

            XmlElement xeRightjiexianjiaozheng_MiddleIUT308 = m_XDA.CreateElement("Rightjiexianjiaozheng_MiddleIUT308");
            xeRightjiexianjiaozheng_MiddleIUT308.InnerText = MachineParam.m_nRightjiexianjiaozheng_MiddleIUT308.ToString();
            xe2_3_2.AppendChild(xeRightjiexianjiaozheng_MiddleIUT308);

            XmlElement xeLeftbiansujuli_MiddleIUT308 = m_XDA.CreateElement("Leftbiansujuli_MiddleIUT308");
            xeLeftbiansujuli_MiddleIUT308.InnerText = MachineParam.m_nLeftbiansujuli_MiddleIUT308.ToString();
            xe2_3_2.AppendChild(xeLeftbiansujuli_MiddleIUT308);

            XmlElement xeRightbiansujuli_MiddleIUT308 = m_XDA.CreateElement("Rightbiansujuli_MiddleIUT308");
            xeRightbiansujuli_MiddleIUT308.InnerText = MachineParam.m_nRightbiansujuli_MiddleIUT308.ToString();
            xe2_3_2.AppendChild(xeRightbiansujuli_MiddleIUT308);

            // The Low-level IUT308 values finish the per-level tuning for this machine type.
            XmlElement xeDoublePrintError_LowIUT308 = m_XDA.CreateElement("DoublePrintError_LowIUT308");
            xeDoublePrintError_LowIUT308.InnerText = MachineParam.m_nDoublePrintError_LowIUT308.ToString();
            xe2_3_2.AppendChild(xeDoublePrintError_LowIUT308);

            XmlElement xeLeftBufferDis_LowIUT308 = m_XDA.CreateElement("LeftBufferDis_LowIUT308");
            xeLeftBufferDis_LowIUT308.InnerText = MachineParam.m_nLeftBufferDis_LowIUT308.ToString();
            xe2_3_2.AppendChild(xeLeftBufferDis_LowIUT308);

            XmlElement xeRightBufferDis_LowIUT308 = m_XDA.CreateElement("RightBufferDis_LowIUT308");
            xeRightBufferDis_LowIUT308.InnerText = MachineParam.m_nRightBufferDis_LowIUT308.ToString();
            xe2_3_2.AppendChild(xeRightBufferDis_LowIUT308);

            XmlElement xeLeftjiexianjiaozheng_LowIUT308 = m_XDA.CreateElement("Leftjiexianjiaozheng_LowIUT308");
            xeLeftjiexianjiaozheng_LowIUT308.InnerText = MachineParam.m_nLeftjiexianjiaozheng_LowIUT308.ToString();
            xe2_3_2.AppendChild(xeLeftjiexianjiaozheng_LowIUT308);

            XmlElement xeRightjiexianjiaozheng_LowIUT308 = m_XDA.CreateElement("Rightjiexianjiaozheng_LowIUT308");
            xeRightjiexianjiaozheng_LowIUT308.InnerText = MachineParam.m_nRightjiexianjiaozheng_LowIUT308.ToString();
            xe2_3_2.AppendChild(xeRightjiexianjiaozheng_LowIUT308);

            XmlElement xeLeftbiansujuli_LowIUT308 = m_XDA.CreateElement("Leftbiansujuli_LowIUT308");
            xeLeftbiansujuli_LowIUT308.InnerText = MachineParam.m_nLeftbiansujuli_LowIUT308.ToString();
            xe2_3_2.AppendChild(xeLeftbiansujuli_LowIUT308);

            XmlElement xeRightbiansujuli_LowIUT308 = m_XDA.CreateElement("Rightbiansujuli_LowIUT308");
            xeRightbiansujuli_LowIUT308.InnerText = MachineParam.m_nRightbiansujuli_LowIUT308.ToString();
            xe2_3_2.AppendChild(xeRightbiansujuli_LowIUT308);

            // Unlike the TX800 and TX806 variants, IUT308 keeps a separate Zouzhimaichong value
            // for each of the four heads.
            XmlElement xeHead1ZouzhimaichongIUT308 = m_XDA.CreateElement("Head1ZouzhimaichongIUT308");
            xeHead1ZouzhimaichongIUT308.InnerText = MachineParam.m_nHead1ZouzhimaichongIUT308.ToString();
            xe2_3_2.AppendChild(xeHead1ZouzhimaichongIUT308);

            XmlElement xeHead2ZouzhimaichongIUT308 = m_XDA.CreateElement("Head2ZouzhimaichongIUT308");
            xeHead2ZouzhimaichongIUT308.InnerText = MachineParam.m_nHead2ZouzhimaichongIUT308.ToString();
            xe2_3_2.AppendChild(xeHead2ZouzhimaichongIUT308);

            XmlElement xeHead3ZouzhimaichongIUT308 = m_XDA.CreateElement("Head3ZouzhimaichongIUT308");
            xeHead3ZouzhimaichongIUT308.InnerText = MachineParam.m_nHead3ZouzhimaichongIUT308.ToString();
            xe2_3_2.AppendChild(xeHead3ZouzhimaichongIUT308);

            XmlElement xeHead4ZouzhimaichongIUT308 = m_XDA.CreateElement("Head4ZouzhimaichongIUT308");
            xeHead4ZouzhimaichongIUT308.InnerText = MachineParam.m_nHead4ZouzhimaichongIUT308.ToString();
            xe2_3_2.AppendChild(xeHead4ZouzhimaichongIUT308);

            // These four flags are the ones counted for the head number when the print type is 3,
            // both at the top of this method and after loading.
            XmlElement xeHead1EnabledIUT308 = m_XDA.CreateElement("Head1EnabledIUT308");
            xeHead1EnabledIUT308.InnerText = MachineParam.m_bHead1EnabledIUT308.ToString();
            xe2_3_2.AppendChild(xeHead1EnabledIUT308);

            XmlElement xeHead2EnabledIUT308 = m_XDA.CreateElement("Head2EnabledIUT308");
            xeHead2EnabledIUT308.InnerText = MachineParam.m_bHead2EnabledIUT308.ToString();
            xe2_3_2.AppendChild(xeHead2EnabledIUT308);

            XmlElement xeHead3EnabledIUT308 = m_XDA.CreateElement("Head3EnabledIUT308");
            xeHead3EnabledIUT308.InnerText = MachineParam.m_bHead3EnabledIUT308.ToString();
            xe2_3_2.AppendChild(xeHead3EnabledIUT308);

            XmlElement xeHead4EnabledIUT308 = m_XDA.CreateElement("Head4EnabledIUT308");
            xeHead4EnabledIUT308.InnerText = MachineParam.m_bHead4EnabledIUT308.ToString();
            xe2_3_2.AppendChild(xeHead4EnabledIUT308);

            // Three IUT308 head positions are saved, read back by the three matching cases.
            XmlElement xeHead1PosIUT308 = m_XDA.CreateElement("Head1PosIUT308");
            xeHead1PosIUT308.InnerText = MachineParam.m_nHead1PosIUT308.ToString();
            xe2_3_2.AppendChild(xeHead1PosIUT308);

            XmlElement xeHead2PosIUT308 = m_XDA.CreateElement("Head2PosIUT308");
            xeHead2PosIUT308.InnerText = MachineParam.m_nHead2PosIUT308.ToString();
            xe2_3_2.AppendChild(xeHead2PosIUT308);

            XmlElement xeHead3PosIUT308 = m_XDA.CreateElement("Head3PosIUT308");
            xeHead3PosIUT308.InnerText = MachineParam.m_nHead3PosIUT308.ToString();
            xe2_3_2.AppendChild(xeHead3PosIUT308);

            // The IUT308 vertical positions complete the MachineParam section. Each one is read
            // back into its own field.
            XmlElement xeHeadVertical1PosIUT308 = m_XDA.CreateElement("HeadVertical1PosIUT308");
            xeHeadVertical1PosIUT308.InnerText = MachineParam.m_nHeadVertical1PosIUT308.ToString();
            xe2_3_2.AppendChild(xeHeadVertical1PosIUT308);

            XmlElement xeHeadVertical2PosIUT308 = m_XDA.CreateElement("HeadVertical2PosIUT308");
            xeHeadVertical2PosIUT308.InnerText = MachineParam.m_nHeadVertical2PosIUT308.ToString();
            xe2_3_2.AppendChild(xeHeadVertical2PosIUT308);

            XmlElement xeHeadVertical3PosIUT308 = m_XDA.CreateElement("HeadVertical3PosIUT308");
            xeHeadVertical3PosIUT308.InnerText = MachineParam.m_nHeadVertical3PosIUT308.ToString();
            xe2_3_2.AppendChild(xeHeadVertical3PosIUT308);

            // The UI section stores directory paths, display text and interface switches from
            // SystemParam. Paths and other strings are written verbatim as element text.
            XmlElement xe6 = m_XDA.CreateElement("UI");//界面
            xmlelem.AppendChild(xe6);

            // When the settings file is missing, ReadSystemParam creates the directories named by
            // the AutoPrintDire and HandPrintDire fields, using the values those fields hold in
            // memory at that moment.
            XmlElement ad_15 = m_XDA.CreateElement("AutoPrintDire");
            ad_15.InnerText = SystemParam.m_strAutoPrintDire;
            xe6.AppendChild(ad_15);

            XmlElement ad_16 = m_XDA.CreateElement("HandPrintDire");
            ad_16.InnerText = SystemParam.m_strHandPrintDire;
            xe6.AppendChild(ad_16);

            // MergePrintDire and MergePrintSaveDire are stored but not created by ReadSystemParam.
            // Only the auto and hand print directories are created on load.
            XmlElement ad_18 = m_XDA.CreateElement("MergePrintDire");
            ad_18.InnerText = SystemParam.m_strMergePrintDire;
            xe6.AppendChild(ad_18);

            XmlElement ad_SavePath = m_XDA.CreateElement("MergePrintSaveDire");
            ad_SavePath.InnerText = SystemParam.m_strMergePrintSaveDire;
            xe6.AppendChild(ad_SavePath);

            XmlElement ad_19 = m_XDA.CreateElement("ProName");
            ad_19.InnerText = SystemParam.m_strProName;
            xe6.AppendChild(ad_19);
            // ShowTitle is a boolean written as "True" or "False", unlike the surrounding string
            // elements.
            XmlElement ad_20 = m_XDA.CreateElement("ShowTitle");
            ad_20.InnerText = SystemParam.m_bShowTitle.ToString();
            xe6.AppendChild(ad_20);
            // Like m_bEconomicalPrintingInk, these element names carry the field prefix. The
            // reader matches them exactly, prefix included.
            XmlElement ad_21 = m_XDA.CreateElement("m_strFileType");
            ad_21.InnerText = SystemParam.m_strFileType.ToString();
            xe6.AppendChild(ad_21);
            XmlElement ad_22 = m_XDA.CreateElement("m_bPrintFileName");
            ad_22.InnerText = SystemParam.m_bPrintFileName.ToString();
            xe6.AppendChild(ad_22);
            // IsUseFileHead turns the header text on or off; FileHeadText holds that text as a
            // verbatim string.
            XmlElement ad_23 = m_XDA.CreateElement("IsUseFileHead");
            ad_23.InnerText = SystemParam.m_bIsUseFileHead.ToString();
            xe6.AppendChild(ad_23);
            XmlElement ad_24 = m_XDA.CreateElement("FileHeadText");
            ad_24.InnerText = SystemParam.m_strFileHeadText.ToString();
            xe6.AppendChild(ad_24);
            // These three switches are booleans, read back with Convert.ToBoolean.
            XmlElement ad_25 = m_XDA.CreateElement("AutoRunStart");
            ad_25.InnerText = SystemParam.m_bAutoRunStart.ToString();
            xe6.AppendChild(ad_25);
            XmlElement ad_26 = m_XDA.CreateElement("PrintFinishCloseWindow");
            ad_26.InnerText = SystemParam.m_bPrintFinishCloseWindow.ToString();
            xe6.AppendChild(ad_26);
            XmlElement ad_27 = m_XDA.CreateElement("PrintSystemTime");
            ad_27.InnerText = SystemParam.m_bPrintSystemTime.ToString();
            xe6.AppendChild(ad_27);
            XmlElement ad_28 = m_XDA.CreateElement("Password");
            ad_28.InnerText = SystemParam.m_sAccountPassword.ToString();
            xe6.AppendChild(ad_28);
            // The language is stored as an integer, read back with Convert.ToInt32.
            XmlElement ad_29 = m_XDA.CreateElement("ProgramLanguage");
            ad_29.InnerText = SystemParam.m_nProgramLanguage.ToString();
            xe6.AppendChild(ad_29);
            // AutoConnectIp is a separate string from MachineIP in UsualParam. The two are saved
            // and loaded independently.
            XmlElement ad_30 = m_XDA.CreateElement("AutoConnectIp");
            ad_30.InnerText = SystemParam.m_strAutoConnectIp;
            xe6.AppendChild(ad_30);

            // The DefaultParam section mixes fractional paper dimensions, written with the
            // invariant culture, and integer speeds written with plain ToString. The reader parses
            // the first four as single-precision numbers and the rest as integers.
            XmlElement xe7 = m_XDA.CreateElement("DefaultParam");//默认参数
            xmlelem.AppendChild(xe7);

            // The paper dimension names repeat names used in UsualParam. They are matched only
            // inside this section, because the reader switches on the section first and then on
            // the element.
            XmlElement xe2_1_9 = m_XDA.CreateElement("PaperDesignLength");
            xe2_1_9.InnerText = DefaultParam.m_nPaperDesignLength.ToString(CultureInfo.InvariantCulture);
            xe7.AppendChild(xe2_1_9);

            XmlElement xe2_2_1 = m_XDA.CreateElement("PaperRealLength");
            xe2_2_1.InnerText = DefaultParam.m_nPaperRealLength.ToString(CultureInfo.InvariantCulture);
            xe7.AppendChild(xe2_2_1);

            XmlElement xe2_2_2 = m_XDA.CreateElement("PaperDesignWidth");
            xe2_2_2.InnerText = DefaultParam.m_nPaperDesignWidth.ToString(CultureInfo.InvariantCulture);
            xe7.AppendChild(xe2_2_2);

            XmlElement xe2_2_3 = m_XDA.CreateElement("PaperRealWidth");
            xe2_2_3.InnerText = DefaultParam.m_nPaperRealWidth.ToString(CultureInfo.InvariantCulture);
            xe7.AppendChild(xe2_2_3);

            // There are three motor speed levels, followed by two HP45-specific motor speeds,
            // Middle and High only.
            XmlElement xe2_4_4 = m_XDA.CreateElement("MotorLowSpeed");
            xe2_4_4.InnerText = DefaultParam.m_nMotorLowSpeed.ToString();
            xe7.AppendChild(xe2_4_4);

            XmlElement xe2_4_5 = m_XDA.CreateElement("MotorMiddleSpeed");
            xe2_4_5.InnerText = DefaultParam.m_nMotorMiddleSpeed.ToString();
            xe7.AppendChild(xe2_4_5);

            XmlElement xe2_4_6 = m_XDA.CreateElement("MotorHighSpeed");
            xe2_4_6.InnerText = DefaultParam.m_nMotorHighSpeed.ToString();
            xe7.AppendChild(xe2_4_6);

            XmlElement xe2_3_6HP45 = m_XDA.CreateElement("MotorMiddleSpeedHP45");
            xe2_3_6HP45.InnerText = DefaultParam.m_nMotorMiddleSpeedHP45.ToString();
            xe7.AppendChild(xe2_3_6HP45);

            XmlElement xe2_3_6HP45_1 = m_XDA.CreateElement("MotorHighSpeedHP45");
            xe2_3_6HP45_1.InnerText = DefaultParam.m_nMotorHighSpeedHP45.ToString();
            xe7.AppendChild(xe2_3_6HP45_1);

            // Paper, move and reset speeds are plain integers.
            XmlElement xe2_4_7 = m_XDA.CreateElement("PaperLowSpeed");
            xe2_4_7.InnerText = DefaultParam.m_nPaperLowSpeed.ToString();
            xe7.AppendChild(xe2_4_7);

            XmlElement xe2_4_8 = m_XDA.CreateElement("PaperHighSpeed");
            xe2_4_8.InnerText = DefaultParam.m_nPaperHighSpeed.ToString();
            xe7.AppendChild(xe2_4_8);

            XmlElement xe2_4_9 = m_XDA.CreateElement("PaperMoveSpeed");
            xe2_4_9.InnerText = DefaultParam.m_nPaperMoveSpeed.ToString();
            xe7.AppendChild(xe2_4_9);

            XmlElement xe2_4_10 = m_XDA.CreateElement("MotorMoveSpeed");
            xe2_4_10.InnerText = DefaultParam.m_nMotorMoveSpeed.ToString();
            xe7.AppendChild(xe2_4_10);

            XmlElement xe2_4_11 = m_XDA.CreateElement("MotorResetSpeed");
            xe2_4_11.InnerText = DefaultParam.m_nMotorResetSpeed.ToString();
            xe7.AppendChild(xe2_4_11);

            XmlElement xe2_4_12 = m_XDA.CreateElement("MotorPrintFinishResetSpeed");
            xe2_4_12.InnerText = DefaultParam.m_nMotorPrintFinishResetSpeed.ToString();
            xe7.AppendChild(xe2_4_12);

            // shanpencishu is an integer with no range check on either side.
            XmlElement xe2_4_13 = m_XDA.CreateElement("shanpencishu");
            xe2_4_13.InnerText = DefaultParam.m_nshanpencishu.ToString();
            xe7.AppendChild(xe2_4_13);

            // The three jiansukedu values are written without limits, but ReadSystemParam caps
            // each at 15. A saved 20 therefore reads back as 15.
            XmlElement xe2_4_14 = m_XDA.CreateElement("jiansukedu");
            xe2_4_14.InnerText = DefaultParam.m_njiansukedu.ToString();
            xe7.AppendChild(xe2_4_14);

            XmlElement xe2_3_14_2 = m_XDA.CreateElement("jiansukeduTX800");
            xe2_3_14_2.InnerText = DefaultParam.m_njiansukeduTX800.ToString();
            xe7.AppendChild(xe2_3_14_2);

            XmlElement xe2_3_14_3 = m_XDA.CreateElement("jiansukeduTX806");
            xe2_3_14_3.InnerText = DefaultParam.m_njiansukeduTX806.ToString();
            xe7.AppendChild(xe2_3_14_3);


            // The file path is built by plain string concatenation, so GlobalVar.m_sFilePath must
            // end with a directory separator for the file to land inside that directory. Saving
            // replaces an existing file, and any I/O failure surfaces as an exception from this
            // call.
            m_XDA.Save(GlobalVar.m_sFilePath + GlobalVar.m_sSystemParameterFileName);

        }
        /// <summary>
        ///读出系统参数
        /// </summary>
        static public void ReadSystemParam(string path = "")
        {
            // A non-empty argument is used as the file path as given. An empty argument, which is
            // the default, falls back to the same path WriteSystemFile saves to.
            string finallyPath = "";
            if (path != "")
            {
                finallyPath = path;
            }
            else
            {
                finallyPath = GlobalVar.m_sFilePath + GlobalVar.m_sSystemParameterFileName;
            }


            // When the file does not exist, no field is changed; only the auto and hand print
            // directories are ensured, in the else branch below.
            if (File.Exists(finallyPath))
            {
                XmlDocument xml = new XmlDocument();
                XmlReaderSettings settings = new XmlReaderSettings();
                // With comments ignored, comment nodes in a hand-edited file never appear among
                // the child nodes. Other nodes whose names match no case label are skipped by the
                // switches below anyway.
                settings.IgnoreComments = true;//忽略文档里面的注释
                XmlReader reader = XmlReader.Create(finallyPath, settings);
                // A file that is not well-formed XML throws here, before any field has been
                // assigned.
                xml.Load(reader);
                // The root element must be named SystemParam. With any other root nothing is read,
                // yet the DPI and head count step after the loop still runs using the current
                // field values.
                XmlNode xn = xml.SelectSingleNode("SystemParam");
                if (xn != null)
                {
                    XmlNodeList xnl = xn.ChildNodes;
                    // Sections are handled in file order, and sections with unknown names are
                    // ignored. If a section or an element appears twice, the later occurrence
                    // wins, because each case simply overwrites its field.
                    foreach (XmlNode xn1 in xnl)
                    {
                        switch (xn1.Name)
                        {
                            case "UsualParam":
                                {
                                    XmlNodeList xnl4 = xn1.ChildNodes;
                                    foreach (XmlNode xn4 in xnl4)
                                    {
                                        switch (xn4.Name)
                                        {
                                            // An element missing from the file leaves its field at
                                            // the value it already held. An element with empty or
                                            // non-numeric text makes the conversion throw. That
                                            // ends the whole read, but assignments made earlier in
                                            // the loop stay in effect.
                                            case "HeadPrintType":
                                                SystemParam.m_nHeadPrintType = Convert.ToInt32(xn4.InnerText);

                                                break;
                                            case "PaperWidth":
                                                SystemParam.m_nPaperWidth = Convert.ToInt32(xn4.InnerText);
                                                break;

                                            case "PageLength":
                                                SystemParam.m_nPageLength = Convert.ToInt32(xn4.InnerText);
                                                break;
                                            case "PageDistance":
                                                SystemParam.m_nPageDistance = Convert.ToInt32(xn4.InnerText);
                                                break;
                                            case "DevidePage":
                                                SystemParam.m_bDevidePage = Convert.ToBoolean(xn4.InnerText);
                                                SystemParam.m_bDevidePage = true;
                                                break;
                                            case "ShowConnecter":
                                                SystemParam.m_bShowConnecter = Convert.ToBoolean(xn4.InnerText);
                                                break;
                                            case "MirrorImage":
                                                SystemParam.m_bMirrorImage = Convert.ToBoolean(xn4.InnerText);
                                                break;
                                            case "Rotate180Enabe":
                                                SystemParam.m_bRotate180Enabe = Convert.ToBoolean(xn4.InnerText);
                                                break;
                                            case "PrintOfferPaper":
                                                SystemParam.m_nPrintOfferPaper = Convert.ToInt32(xn4.InnerText);
                                                break;
                                            case "PrintLaterPaper":
                                                SystemParam.m_nPrintLaterPaper = Convert.ToInt32(xn4.InnerText);
                                                break;
                                            case "PaperDesignLength":
                                                SystemParam.m_nPaperDesignLength = Convert.ToInt32(xn4.InnerText);
                                                break;
                                            case "PaperRealLength":
                                                SystemParam.m_nPaperRealLength = Convert.ToInt32(xn4.InnerText);
                                                break;
                                            case "PaperDesignWidth":
                                                SystemParam.m_nPaperDesignWidth = Convert.ToInt32(xn4.InnerText);
                                                break;
                                            case "PaperRealWidth":
                                                SystemParam.m_nPaperRealWidth = Convert.ToInt32(xn4.InnerText);
                                                break;
                                            case "PrintOfferClean":
                                                SystemParam.m_bPrintOfferClean = Convert.ToBoolean(xn4.InnerText);
                                                break;
                                            case "BeforeDrawCleanCount":
                                                // Convert.ToInt16 rejects values outside -32768 to
                                                // 32767, so a larger stored count makes the read
                                                // fail here.
                                                SystemParam.m_nBeforeDrawCleanCount = Convert.ToInt16(xn4.InnerText);
                                                break;
                                            case "PerSectionClean":
                                                SystemParam.m_bPerSectionClean = Convert.ToBoolean(xn4.InnerText);
                                                break;
                                            case "RotatePagePrint":
                                                SystemParam.m_bRotatePagePrint = Convert.ToBoolean(xn4.InnerText);
                                                break;
                                            case "PrintDayLimit":
                                                SystemParam.m_nPrintDayLimit = Convert.ToInt32(xn4.InnerText);
                                                break;
                                            case "PrintLenghtLimit":
                                                SystemParam.m_nPrintLenghtLimit = Convert.ToInt32(xn4.InnerText);
                                                break;
                                            case "LinePixel":
                                                SystemParam.m_nLinePixel = Convert.ToInt32(xn4.InnerText);
                                                break;
                                            case "DXFType":
                                                SystemParam.m_nDXFType = Convert.ToInt32(xn4.InnerText);
                                                break;
                                            case "DPI":
                                                SystemParam.m_nDpi = Convert.ToInt32(xn4.InnerText);
                                                break;
                                            case "PrintStartPosition":
                                                SystemParam.m_nPrintStartPosition = Convert.ToInt32(xn4.InnerText);
                                                break;
                                            case "SuctionEnable":
                                                // Text other than "True" or "False" (in any letter
                                                // case) throws FormatException here.
                                                SystemParam.m_nSuctionEnable = Convert.ToBoolean(xn4.InnerText);
                                                break;
                                            case "FanSpeed":
                                                SystemParam.m_nFanSpeed = Convert.ToInt32(xn4.InnerText);
                                                break;
                                            // The string is taken verbatim, including any
                                            // surrounding spaces in the element text.
                                            case "MachineIP":
                                                SystemParam.m_strMachineIP = xn4.InnerText;
                                                break;
                                            case "ConnectType":
                                                SystemParam.m_nConnectType = Convert.ToInt32(xn4.InnerText);
                                                break;
                                            case "TX806WorkTime":
                                                SystemParam.m_nTX806WorkTime = Convert.ToInt32(xn4.InnerText);
                                                break;
                                        }
                                    }
                                    // This break leaves the section switch after all UsualParam
                                    // children have been processed.
                                    break;
                                }
                            case "MachineParam":
                                {
                                    XmlNodeList xnl2_3_2 = xn1.ChildNodes;
                                    foreach (XmlNode xn2_3_2 in xnl2_3_2)
                                    {
                                        switch (xn2_3_2.Name)
                                        {
                                            // PrintType is read like any other value. The code
                                            // that depends on it runs only after the loop, so it
                                            // sees the final value regardless of where this
                                            // element appears.
                                            case "PrintType":
                                                MachineParam.m_nPrintType = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            // The general head flags are used in the head count
                                            // only when the print type is 0.
                                            case "Head1Enabled":
                                                MachineParam.m_bHead1Enabled = Convert.ToBoolean(xn2_3_2.InnerText);
                                                break;
                                            case "Head2Enabled":
                                                MachineParam.m_bHead2Enabled = Convert.ToBoolean(xn2_3_2.InnerText);
                                                break;
                                            case "Head3Enabled":
                                                MachineParam.m_bHead3Enabled = Convert.ToBoolean(xn2_3_2.InnerText);
                                                break;
                                            case "Head4Enabled":
                                                MachineParam.m_bHead4Enabled = Convert.ToBoolean(xn2_3_2.InnerText);
                                                break;
                                            case "Head1Pos":
                                                MachineParam.m_nHead1Pos = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Head2Pos":
                                                MachineParam.m_nHead2Pos = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Head3Pos":
                                                MachineParam.m_nHead3Pos = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Head4Pos":
                                                MachineParam.m_nHead4Pos = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            // Pass positions and enable flags are read
                                            // independently; nothing here checks that an enabled
                                            // pass has a position.
                                            case "Pass1Pos":
                                                MachineParam.m_nPass1Pos = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Pass2Pos":
                                                MachineParam.m_nPass2Pos = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Pass3Pos":
                                                MachineParam.m_nPass3Pos = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Pass4Pos":
                                                MachineParam.m_nPass4Pos = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Pass5Pos":
                                                MachineParam.m_nPass5Pos = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Pass6Pos":
                                                MachineParam.m_nPass6Pos = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Pass1Enabled":
                                                MachineParam.m_bPass1Enabled = Convert.ToBoolean(xn2_3_2.InnerText);
                                                break;
                                            case "Pass2Enabled":
                                                MachineParam.m_bPass2Enabled = Convert.ToBoolean(xn2_3_2.InnerText);
                                                break;
                                            case "Pass3Enabled":
                                                MachineParam.m_bPass3Enabled = Convert.ToBoolean(xn2_3_2.InnerText);
                                                break;
                                            case "Pass4Enabled":
                                                MachineParam.m_bPass4Enabled = Convert.ToBoolean(xn2_3_2.InnerText);
                                                break;
                                            case "Pass5Enabled":
                                                MachineParam.m_bPass5Enabled = Convert.ToBoolean(xn2_3_2.InnerText);
                                                break;
                                            case "Pass6Enabled":
                                                MachineParam.m_bPass6Enabled = Convert.ToBoolean(xn2_3_2.InnerText);
                                                break;
                                            case "PumpHeight":
                                                MachineParam.m_nPumpHeight = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "XiMoTimes":
                                                MachineParam.m_nXiMoTimes = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            // The 806-suffixed pass values fill their own fields
                                            // and do not affect the unsuffixed pass settings read
                                            // above.
                                            case "Pass1Pos806":
                                                MachineParam.m_nPass1Pos806 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Pass2Pos806":
                                                MachineParam.m_nPass2Pos806 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Pass3Pos806":
                                                MachineParam.m_nPass3Pos806 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Pass4Pos806":
                                                MachineParam.m_nPass4Pos806 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Pass5Pos806":
                                                MachineParam.m_nPass5Pos806 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Pass6Pos806":
                                                MachineParam.m_nPass6Pos806 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Pass1Enabled806":
                                                MachineParam.m_bPass1Enabled806 = Convert.ToBoolean(xn2_3_2.InnerText);
                                                break;
                                            case "Pass2Enabled806":
                                                MachineParam.m_bPass2Enabled806 = Convert.ToBoolean(xn2_3_2.InnerText);
                                                break;
                                            case "Pass3Enabled806":
                                                MachineParam.m_bPass3Enabled806 = Convert.ToBoolean(xn2_3_2.InnerText);
                                                break;
                                            case "Pass4Enabled806":
                                                MachineParam.m_bPass4Enabled806 = Convert.ToBoolean(xn2_3_2.InnerText);
                                                break;
                                            case "Pass5Enabled806":
                                                MachineParam.m_bPass5Enabled806 = Convert.ToBoolean(xn2_3_2.InnerText);
                                                break;
                                            case "Pass6Enabled806":
                                                MachineParam.m_bPass6Enabled806 = Convert.ToBoolean(xn2_3_2.InnerText);
                                                break;
                                            case "PumpHeight806":
                                                MachineParam.m_nPumpHeight806 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "XiMoTimes806":
                                                MachineParam.m_nXiMoTimes806 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            // Only three vertical head positions are recognised.
                                            // An element named HeadVertical4Pos would be ignored.
                                            case "HeadVertical1Pos":
                                                MachineParam.m_nHeadVertical1Pos = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "HeadVertical2Pos":
                                                MachineParam.m_nHeadVertical2Pos = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "HeadVertical3Pos":
                                                MachineParam.m_nHeadVertical3Pos = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            // Each speed variant has its own case, so a file
                                            // missing the TX800 or TX806 element keeps the
                                            // in-memory value for that variant only.
                                            case "PaperSpeed":
                                                MachineParam.m_nPaperSpeed = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "PaperSpeedTX800":
                                                MachineParam.m_nPaperSpeedTX800 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "PaperSpeedTX806":
                                                MachineParam.m_nPaperSpeedTX806 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "MotorSpeed":
                                                MachineParam.m_nMotorSpeed = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "MotorSpeedTX800":
                                                MachineParam.m_nMotorSpeedTX800 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "MotorSpeedTX806":
                                                MachineParam.m_nMotorSpeedTX806 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            // The DoublePrintError cases, and the offset groups
                                            // that follow, map each of the nine level and variant
                                            // names to its own field, with no cross-checking
                                            // between levels.
                                            case "DoublePrintError_High":
                                                MachineParam.m_nDoublePrintError_High = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "DoublePrintError_Middle":
                                                MachineParam.m_nDoublePrintError_Middle = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "DoublePrintError_Low":
                                                MachineParam.m_nDoublePrintError_Low = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "DoublePrintError_HighTX800":
                                                MachineParam.m_nDoublePrintError_HighTX800 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "DoublePrintError_MiddleTX800":
                                                MachineParam.m_nDoublePrintError_MiddleTX800 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "DoublePrintError_LowTX800":
                                                MachineParam.m_nDoublePrintError_LowTX800 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "DoublePrintError_HighTX806":
                                                MachineParam.m_nDoublePrintError_HighTX806 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "DoublePrintError_MiddleTX806":
                                                MachineParam.m_nDoublePrintError_MiddleTX806 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "DoublePrintError_LowTX806":
                                                MachineParam.m_nDoublePrintError_LowTX806 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Leftjiexianjiaozheng_High":
                                                MachineParam.m_nLeftjiexianjiaozheng_High = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Leftjiexianjiaozheng_Middle":
                                                MachineParam.m_nLeftjiexianjiaozheng_Middle = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Leftjiexianjiaozheng_Low":
                                                MachineParam.m_nLeftjiexianjiaozheng_Low = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Leftjiexianjiaozheng_HighTX800":
                                                MachineParam.m_nLeftjiexianjiaozheng_HighTX800 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Leftjiexianjiaozheng_MiddleTX800":
                                                MachineParam.m_nLeftjiexianjiaozheng_MiddleTX800 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Leftjiexianjiaozheng_LowTX800":
                                                MachineParam.m_nLeftjiexianjiaozheng_LowTX800 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Leftjiexianjiaozheng_HighTX806":
                                                MachineParam.m_nLeftjiexianjiaozheng_HighTX806 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Leftjiexianjiaozheng_MiddleTX806":
                                                MachineParam.m_nLeftjiexianjiaozheng_MiddleTX806 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Leftjiexianjiaozheng_LowTX806":
                                                MachineParam.m_nLeftjiexianjiaozheng_LowTX806 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Rightjiexianjiaozheng_High":
                                                MachineParam.m_nRightjiexianjiaozheng_High = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Rightjiexianjiaozheng_Middle":
                                                MachineParam.m_nRightjiexianjiaozheng_Middle = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Rightjiexianjiaozheng_Low":
                                                MachineParam.m_nRightjiexianjiaozheng_Low = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Rightjiexianjiaozheng_HighTX800":
                                                MachineParam.m_nRightjiexianjiaozheng_HighTX800 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Rightjiexianjiaozheng_MiddleTX800":
                                                MachineParam.m_nRightjiexianjiaozheng_MiddleTX800 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Rightjiexianjiaozheng_LowTX800":
                                                MachineParam.m_nRightjiexianjiaozheng_LowTX800 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Rightjiexianjiaozheng_HighTX806":
                                                MachineParam.m_nRightjiexianjiaozheng_HighTX806 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Rightjiexianjiaozheng_MiddleTX806":
                                                MachineParam.m_nRightjiexianjiaozheng_MiddleTX806 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Rightjiexianjiaozheng_LowTX806":
                                                MachineParam.m_nRightjiexianjiaozheng_LowTX806 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Leftbiansujuli_High":
                                                MachineParam.m_nLeftbiansujuli_High = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Leftbiansujuli_Middle":
                                                MachineParam.m_nLeftbiansujuli_Middle = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Leftbiansujuli_Low":
                                                MachineParam.m_nLeftbiansujuli_Low = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Leftbiansujuli_HighTX800":
                                                MachineParam.m_nLeftbiansujuli_HighTX800 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Leftbiansujuli_MiddleTX800":
                                                MachineParam.m_nLeftbiansujuli_MiddleTX800 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Leftbiansujuli_LowTX800":
                                                MachineParam.m_nLeftbiansujuli_LowTX800 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Leftbiansujuli_HighTX806":
                                                MachineParam.m_nLeftbiansujuli_HighTX806 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Leftbiansujuli_MiddleTX806":
                                                MachineParam.m_nLeftbiansujuli_MiddleTX806 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Leftbiansujuli_LowTX806":
                                                MachineParam.m_nLeftbiansujuli_LowTX806 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;

                                            case "Rightbiansujuli_High":
                                                MachineParam.m_nRightbiansujuli_High = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Rightbiansujuli_Middle":
                                                MachineParam.m_nRightbiansujuli_Middle = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Rightbiansujuli_Low":
                                                MachineParam.m_nRightbiansujuli_Low = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Rightbiansujuli_HighTX800":
                                                MachineParam.m_nRightbiansujuli_HighTX800 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Rightbiansujuli_MiddleTX800":
                                                MachineParam.m_nRightbiansujuli_MiddleTX800 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Rightbiansujuli_LowTX800":
                                                MachineParam.m_nRightbiansujuli_LowTX800 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Rightbiansujuli_HighTX806":
                                                MachineParam.m_nRightbiansujuli_HighTX806 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Rightbiansujuli_MiddleTX806":
                                                MachineParam.m_nRightbiansujuli_MiddleTX806 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Rightbiansujuli_LowTX806":
                                                MachineParam.m_nRightbiansujuli_LowTX806 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            // LineCheck and SpeedDis exist only in the base
                                            // variant, matching what WriteSystemFile produces.
                                            case "LeftLineCheck_High":
                                                MachineParam.m_nLeftLineCheck_High = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "LeftLineCheck_Middle":
                                                MachineParam.m_nLeftLineCheck_Middle = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "LeftLineCheck_Low":
                                                MachineParam.m_nLeftLineCheck_Low = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "LeftSpeedDis_High":
                                                MachineParam.m_nLeftSpeedDis_High = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "LeftSpeedDis_Middle":
                                                MachineParam.m_nLeftSpeedDis_Middle = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "LeftSpeedDis_Low":
                                                MachineParam.m_nLeftSpeedDis_Low = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "RightLineCheck_High":
                                                MachineParam.m_nRightLineCheck_High = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "RightLineCheck_Middle":
                                                MachineParam.m_nRightLineCheck_Middle = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "RightLineCheck_Low":
                                                MachineParam.m_nRightLineCheck_Low = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "RightSpeedDis_High":
                                                MachineParam.m_nRightSpeedDis_High = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "RightSpeedDis_Middle":
                                                MachineParam.m_nRightSpeedDis_Middle = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "RightSpeedDis_Low":
                                                MachineParam.m_nRightSpeedDis_Low = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            // Buffer distance cases cover all nine level and
                                            // variant combinations on each side.
                                            case "LeftBufferDis_High":
                                                MachineParam.m_nLeftBufferDis_High = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "LeftBufferDis_Middle":
                                                MachineParam.m_nLeftBufferDis_Middle = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "LeftBufferDis_Low":
                                                MachineParam.m_nLeftBufferDis_Low = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "LeftBufferDis_HighTX800":
                                                MachineParam.m_nLeftBufferDis_HighTX800 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "LeftBufferDis_MiddleTX800":
                                                MachineParam.m_nLeftBufferDis_MiddleTX800 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "LeftBufferDis_LowTX800":
                                                MachineParam.m_nLeftBufferDis_LowTX800 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "LeftBufferDis_HighTX806":
                                                MachineParam.m_nLeftBufferDis_HighTX806 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "LeftBufferDis_MiddleTX806":
                                                MachineParam.m_nLeftBufferDis_MiddleTX806 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "LeftBufferDis_LowTX806":
                                                MachineParam.m_nLeftBufferDis_LowTX806 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "RightBufferDis_High":
                                                MachineParam.m_nRightBufferDis_High = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "RightBufferDis_Middle":
                                                MachineParam.m_nRightBufferDis_Middle = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "RightBufferDis_Low":
                                                MachineParam.m_nRightBufferDis_Low = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "RightBufferDis_HighTX800":
                                                MachineParam.m_nRightBufferDis_HighTX800 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "RightBufferDis_MiddleTX800":
                                                MachineParam.m_nRightBufferDis_MiddleTX800 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "RightBufferDis_LowTX800":
                                                MachineParam.m_nRightBufferDis_LowTX800 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "RightBufferDis_HighTX806":
                                                MachineParam.m_nRightBufferDis_HighTX806 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "RightBufferDis_MiddleTX806":
                                                MachineParam.m_nRightBufferDis_MiddleTX806 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "RightBufferDis_LowTX806":
                                                MachineParam.m_nRightBufferDis_LowTX806 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            // The stored count is assigned here but replaced after
                                            // the loop for print types 0 to 3. It survives only
                                            // when the print type is outside that range.
                                            case "HeadNum":
                                                MachineParam.m_nHeadNum = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Head1Zouzhimaichong":
                                                MachineParam.m_nHead1Zouzhimaichong = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Head2Zouzhimaichong":
                                                MachineParam.m_nHead2Zouzhimaichong = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Head3Zouzhimaichong":
                                                MachineParam.m_nHead3Zouzhimaichong = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Head4Zouzhimaichong":
                                                MachineParam.m_nHead4Zouzhimaichong = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Head1ZouzhimaichongTX800":
                                                MachineParam.m_nHead1ZouzhimaichongTX800 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Head1ZouzhimaichongTX806":
                                                MachineParam.m_nHead1ZouzhimaichongTX806 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            // Each DisSpace value is clamped into -10 to 10 right
                                            // after conversion: 14 becomes 10, -12 becomes -10,
                                            // and 7 stays 7.
                                            case "Print1DisSpace":
                                                MachineParam.m_nPrint1DisSpace = Convert.ToInt32(xn2_3_2.InnerText);
                                                if (MachineParam.m_nPrint1DisSpace > 10)
                                                {
                                                    MachineParam.m_nPrint1DisSpace = 10;
                                                }
                                                else if (MachineParam.m_nPrint1DisSpace < -10)
                                                {
                                                    MachineParam.m_nPrint1DisSpace = -10;
                                                }
                                                break;
                                            // Same clamping as Print1DisSpace, applied to the
                                            // second value.
                                            case "Print2DisSpace":
                                                MachineParam.m_nPrint2DisSpace = Convert.ToInt32(xn2_3_2.InnerText);
                                                if (MachineParam.m_nPrint2DisSpace > 10)
                                                {
                                                    MachineParam.m_nPrint2DisSpace = 10;
                                                }
                                                else if (MachineParam.m_nPrint2DisSpace < -10)
                                                {
                                                    MachineParam.m_nPrint2DisSpace = -10;
                                                }
                                                break;
                                            // Same clamping, applied to the third value.
                                            case "Print3DisSpace":
                                                MachineParam.m_nPrint3DisSpace = Convert.ToInt32(xn2_3_2.InnerText);
                                                if (MachineParam.m_nPrint3DisSpace > 10)
                                                {
                                                    MachineParam.m_nPrint3DisSpace = 10;
                                                }
                                                else if (MachineParam.m_nPrint3DisSpace < -10)
                                                {
                                                    MachineParam.m_nPrint3DisSpace = -10;
                                                }
                                                break;
                                            // Same clamping, applied to the fourth value.
                                            case "Print4DisSpace":
                                                MachineParam.m_nPrint4DisSpace = Convert.ToInt32(xn2_3_2.InnerText);
                                                if (MachineParam.m_nPrint4DisSpace > 10)
                                                {
                                                    MachineParam.m_nPrint4DisSpace = 10;
                                                }
                                                else if (MachineParam.m_nPrint4DisSpace < -10)
                                                {
                                                    MachineParam.m_nPrint4DisSpace = -10;
                                                }
                                                break;
                                            case "m_bEconomicalPrintingInk":
                                                MachineParam.m_bEconomicalPrintingInk = Convert.ToBoolean(xn2_3_2.InnerText);
                                                break;
                                            // The cutting settings are read with no range checks.
                                            case "Cutmodel":
                                                MachineParam.Cutmodel = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "AutoRoi":
                                                MachineParam.AutoRoi = Convert.ToBoolean(xn2_3_2.InnerText);
                                                break;
                                            case "Identify_T":
                                                MachineParam.Identify_T = Convert.ToBoolean(xn2_3_2.InnerText);
                                                break;
                                            case "CutPaper":
                                                MachineParam.CutPaper = Convert.ToBoolean(xn2_3_2.InnerText);
                                                break;
                                            case "CutBegin":
                                                MachineParam.CutBegin = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "CutMiddle":
                                                MachineParam.CutMiddle = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "CutEnd":
                                                MachineParam.CutEnd = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "CutSpeed":
                                                MachineParam.CutSpeed = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "AllKnifePress":
                                                MachineParam.AllKnifePress = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "HalfKnifePress":
                                                MachineParam.HalfKnifePress = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            // Fractional values are parsed with separator
                                            // tolerance. Text containing a comma, such as "12,5",
                                            // first has its commas turned into dots, giving
                                            // "12.5", which the invariant culture parses as 12.5.
                                            // Files written by WriteSystemFile already use dots,
                                            // so they go straight to the else branch.
                                            case "AllKnifeCutLength":
                                                if (xn2_3_2.InnerText.Contains(","))
                                                {
                                                    // Replacing text on the node only changes the
                                                    // in-memory document. The file on disk stays as it
                                                    // was, because this method never saves the document.
                                                    xn2_3_2.InnerText = xn2_3_2.InnerText.Replace(',', '.');
                                                    try
                                                    {
                                                        MachineParam.AllKnifeCutLength = Convert.ToDouble(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                    catch (Exception)
                                                    {

                                                        // If the dotted form fails to parse, the dots are
                                                        // turned back into commas and the text is parsed
                                                        // once more. An exception from this second attempt
                                                        // is not caught and ends the whole read.
                                                        xn2_3_2.InnerText = xn2_3_2.InnerText.Replace('.', ',');
                                                        MachineParam.AllKnifeCutLength = Convert.ToDouble(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                }
                                                else
                                                {
                                                    // Text with no comma is parsed directly with the
                                                    // invariant culture. A plain value such as "3.25"
                                                    // succeeds on the first try.
                                                    try
                                                    {
                                                        MachineParam.AllKnifeCutLength = Convert.ToDouble(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                    catch (Exception)
                                                    {

                                                        // Fallback for text that has no comma but still
                                                        // fails to parse: dots become commas and the text is
                                                        // parsed once more, with any error propagating.
                                                        xn2_3_2.InnerText = xn2_3_2.InnerText.Replace('.', ',');
                                                        MachineParam.AllKnifeCutLength = Convert.ToDouble(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                }
                                                break;
                                            // Same separator-tolerant parsing as
                                            // AllKnifeCutLength, applied to the half knife cut
                                            // length.
                                            case "HalfKnifeCutLength":
                                                if (xn2_3_2.InnerText.Contains(","))
                                                {
                                                    xn2_3_2.InnerText = xn2_3_2.InnerText.Replace(',', '.');
                                                    try
                                                    {
                                                        MachineParam.HalfKnifeCutLength = Convert.ToDouble(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                    catch (Exception)
                                                    {

                                                        xn2_3_2.InnerText = xn2_3_2.InnerText.Replace('.', ',');
                                                        MachineParam.HalfKnifeCutLength = Convert.ToDouble(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        MachineParam.HalfKnifeCutLength = Convert.ToDouble(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                    catch (Exception)
                                                    {

                                                        xn2_3_2.InnerText = xn2_3_2.InnerText.Replace('.', ',');
                                                        MachineParam.HalfKnifeCutLength = Convert.ToDouble(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                }
                                                break;
                                            // Same two-attempt parsing, applied to the X offset.
                                            case "PrintCut_x":
                                                if (xn2_3_2.InnerText.Contains(","))
                                                {
                                                    xn2_3_2.InnerText = xn2_3_2.InnerText.Replace(',', '.');
                                                    try
                                                    {
                                                        MachineParam.PrintCut_x = Convert.ToDouble(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                    catch (Exception)
                                                    {

                                                        xn2_3_2.InnerText = xn2_3_2.InnerText.Replace('.', ',');
                                                        MachineParam.PrintCut_x = Convert.ToDouble(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        MachineParam.PrintCut_x = Convert.ToDouble(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                    catch (Exception)
                                                    {

                                                        xn2_3_2.InnerText = xn2_3_2.InnerText.Replace('.', ',');
                                                        MachineParam.PrintCut_x = Convert.ToDouble(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                }
                                                break;
                                            // Same two-attempt parsing, applied to the Y offset.
                                            case "PrintCut_y":
                                                if (xn2_3_2.InnerText.Contains(","))
                                                {
                                                    xn2_3_2.InnerText = xn2_3_2.InnerText.Replace(',', '.');
                                                    try
                                                    {
                                                        MachineParam.PrintCut_y = Convert.ToDouble(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                    catch (Exception)
                                                    {

                                                        xn2_3_2.InnerText = xn2_3_2.InnerText.Replace('.', ',');
                                                        MachineParam.PrintCut_y = Convert.ToDouble(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        MachineParam.PrintCut_y = Convert.ToDouble(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                    catch (Exception)
                                                    {

                                                        xn2_3_2.InnerText = xn2_3_2.InnerText.Replace('.', ',');
                                                        MachineParam.PrintCut_y = Convert.ToDouble(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                }
                                                break;
                                            // Same two-attempt parsing, applied to the closed
                                            // angle offset.
                                            case "ClosedAngle_offset":
                                                if (xn2_3_2.InnerText.Contains(","))
                                                {
                                                    xn2_3_2.InnerText = xn2_3_2.InnerText.Replace(',', '.');
                                                    try
                                                    {
                                                        MachineParam.ClosedAngle_offset = Convert.ToDouble(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                    catch (Exception)
                                                    {

                                                        xn2_3_2.InnerText = xn2_3_2.InnerText.Replace('.', ',');
                                                        MachineParam.ClosedAngle_offset = Convert.ToDouble(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        MachineParam.ClosedAngle_offset = Convert.ToDouble(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                    catch (Exception)
                                                    {

                                                        xn2_3_2.InnerText = xn2_3_2.InnerText.Replace('.', ',');
                                                        MachineParam.ClosedAngle_offset = Convert.ToDouble(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                }
                                                break;
                                            // Same two-attempt parsing, applied to the advance
                                            // length.
                                            case "AdvanceIntoPaperLength":
                                                if (xn2_3_2.InnerText.Contains(","))
                                                {
                                                    xn2_3_2.InnerText = xn2_3_2.InnerText.Replace(',', '.');
                                                    try
                                                    {
                                                        MachineParam.AdvanceIntoPaperLength = Convert.ToDouble(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                    catch (Exception)
                                                    {

                                                        xn2_3_2.InnerText = xn2_3_2.InnerText.Replace('.', ',');
                                                        MachineParam.AdvanceIntoPaperLength = Convert.ToDouble(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        MachineParam.AdvanceIntoPaperLength = Convert.ToDouble(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                    catch (Exception)
                                                    {

                                                        xn2_3_2.InnerText = xn2_3_2.InnerText.Replace('.', ',');
                                                        MachineParam.AdvanceIntoPaperLength = Convert.ToDouble(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                }
                                                break;
                                            case "QieGeAllKill":
                                                MachineParam.QieGeAllKill = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            // This SystemParam flag is found only within the
                                            // MachineParam section, matching where WriteSystemFile
                                            // places it.
                                            case "IsUseColorPrint":
                                                SystemParam.m_bIsUseColorPrint = Convert.ToBoolean(xn2_3_2.InnerText);
                                                break;
                                            case "mapanleixing":
                                                MachineParam.m_nmapanleixing = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            // The three ratio values use the same comma-to-dot
                                            // handling but convert with Convert.ToSingle. For
                                            // example, "0,8" becomes "0.8" and loads as 0.8.
                                            case "HP45bili":
                                                if (xn2_3_2.InnerText.Contains(","))
                                                {
                                                    xn2_3_2.InnerText = xn2_3_2.InnerText.Replace(',', '.');
                                                    try
                                                    {
                                                        MachineParam.m_fHP45bili = Convert.ToSingle(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                    catch (Exception)
                                                    {

                                                        xn2_3_2.InnerText = xn2_3_2.InnerText.Replace('.', ',');
                                                        MachineParam.m_fHP45bili = Convert.ToSingle(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        MachineParam.m_fHP45bili = Convert.ToSingle(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                    catch (Exception)
                                                    {

                                                        xn2_3_2.InnerText = xn2_3_2.InnerText.Replace('.', ',');
                                                        MachineParam.m_fHP45bili = Convert.ToSingle(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                }
                                                break;
                                            // Same single-precision separator handling, applied to
                                            // the TX800 ratio.
                                            case "TX800bili":
                                                if (xn2_3_2.InnerText.Contains(","))
                                                {
                                                    xn2_3_2.InnerText = xn2_3_2.InnerText.Replace(',', '.');
                                                    try
                                                    {
                                                        MachineParam.m_fTX800bili = Convert.ToSingle(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                    catch (Exception)
                                                    {

                                                        xn2_3_2.InnerText = xn2_3_2.InnerText.Replace('.', ',');
                                                        MachineParam.m_fTX800bili = Convert.ToSingle(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        MachineParam.m_fTX800bili = Convert.ToSingle(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                    catch (Exception)
                                                    {

                                                        xn2_3_2.InnerText = xn2_3_2.InnerText.Replace('.', ',');
                                                        MachineParam.m_fTX800bili = Convert.ToSingle(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                }
                                                break;
                                            // Same single-precision separator handling, applied to
                                            // the TX806 ratio.
                                            case "TX806bili":
                                                if (xn2_3_2.InnerText.Contains(","))
                                                {
                                                    xn2_3_2.InnerText = xn2_3_2.InnerText.Replace(',', '.');
                                                    try
                                                    {
                                                        MachineParam.m_fTX806bili = Convert.ToSingle(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                    catch (Exception)
                                                    {

                                                        xn2_3_2.InnerText = xn2_3_2.InnerText.Replace('.', ',');
                                                        MachineParam.m_fTX806bili = Convert.ToSingle(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        MachineParam.m_fTX806bili = Convert.ToSingle(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                    catch (Exception)
                                                    {

                                                        xn2_3_2.InnerText = xn2_3_2.InnerText.Replace('.', ',');
                                                        MachineParam.m_fTX806bili = Convert.ToSingle(xn2_3_2.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                }
                                                break;
                                            // The IUT308 cases mirror the IUT308 block in
                                            // WriteSystemFile, one case per element name.
                                            case "PaperSpeedIUT308":
                                                MachineParam.m_nPaperSpeedIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "MotorSpeedIUT308":
                                                MachineParam.m_nMotorSpeedIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "DoublePrintError_HighIUT308":
                                                MachineParam.m_nDoublePrintError_HighIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "LeftBufferDis_HighIUT308":
                                                MachineParam.m_nLeftBufferDis_HighIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "RightBufferDis_HighIUT308":
                                                MachineParam.m_nRightBufferDis_HighIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Leftjiexianjiaozheng_HighIUT308":
                                                MachineParam.m_nLeftjiexianjiaozheng_HighIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Rightjiexianjiaozheng_HighIUT308":
                                                MachineParam.m_nRightjiexianjiaozheng_HighIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Leftbiansujuli_HighIUT308":
                                                MachineParam.m_nLeftbiansujuli_HighIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Rightbiansujuli_HighIUT308":
                                                MachineParam.m_nRightbiansujuli_HighIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "DoublePrintError_MiddleIUT308":
                                                MachineParam.m_nDoublePrintError_MiddleIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "LeftBufferDis_MiddleIUT308":
                                                MachineParam.m_nLeftBufferDis_MiddleIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "RightBufferDis_MiddleIUT308":
                                                MachineParam.m_nRightBufferDis_MiddleIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Leftjiexianjiaozheng_MiddleIUT308":
                                                MachineParam.m_nLeftjiexianjiaozheng_MiddleIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Rightjiexianjiaozheng_MiddleIUT308":
                                                MachineParam.m_nRightjiexianjiaozheng_MiddleIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Leftbiansujuli_MiddleIUT308":
                                                MachineParam.m_nLeftbiansujuli_MiddleIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Rightbiansujuli_MiddleIUT308":
                                                MachineParam.m_nRightbiansujuli_MiddleIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "DoublePrintError_LowIUT308":
                                                MachineParam.m_nDoublePrintError_LowIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "LeftBufferDis_LowIUT308":
                                                MachineParam.m_nLeftBufferDis_LowIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "RightBufferDis_LowIUT308":
                                                MachineParam.m_nRightBufferDis_LowIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Leftjiexianjiaozheng_LowIUT308":
                                                MachineParam.m_nLeftjiexianjiaozheng_LowIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Rightjiexianjiaozheng_LowIUT308":
                                                MachineParam.m_nRightjiexianjiaozheng_LowIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Leftbiansujuli_LowIUT308":
                                                MachineParam.m_nLeftbiansujuli_LowIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Rightbiansujuli_LowIUT308":
                                                MachineParam.m_nRightbiansujuli_LowIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            // Each of the four IUT308 heads has its own
                                            // Zouzhimaichong case.
                                            case "Head1ZouzhimaichongIUT308":
                                                MachineParam.m_nHead1ZouzhimaichongIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Head2ZouzhimaichongIUT308":
                                                MachineParam.m_nHead2ZouzhimaichongIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Head3ZouzhimaichongIUT308":
                                                MachineParam.m_nHead3ZouzhimaichongIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Head4ZouzhimaichongIUT308":
                                                MachineParam.m_nHead4ZouzhimaichongIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            // These four flags determine the head count after
                                            // loading when the print type is 3.
                                            case "Head1EnabledIUT308":
                                                MachineParam.m_bHead1EnabledIUT308 = Convert.ToBoolean(xn2_3_2.InnerText);
                                                break;
                                            case "Head2EnabledIUT308":
                                                MachineParam.m_bHead2EnabledIUT308 = Convert.ToBoolean(xn2_3_2.InnerText);
                                                break;
                                            case "Head3EnabledIUT308":
                                                MachineParam.m_bHead3EnabledIUT308 = Convert.ToBoolean(xn2_3_2.InnerText);
                                                break;
                                            case "Head4EnabledIUT308":
                                                MachineParam.m_bHead4EnabledIUT308 = Convert.ToBoolean(xn2_3_2.InnerText);
                                                break;
                                            case "Head1PosIUT308":
                                                MachineParam.m_nHead1PosIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Head2PosIUT308":
                                                MachineParam.m_nHead2PosIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "Head3PosIUT308":
                                                MachineParam.m_nHead3PosIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "HeadVertical1PosIUT308":
                                                MachineParam.m_nHeadVertical1PosIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "HeadVertical2PosIUT308":
                                                MachineParam.m_nHeadVertical2PosIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                            case "HeadVertical3PosIUT308":
                                                MachineParam.m_nHeadVertical3PosIUT308 = Convert.ToInt32(xn2_3_2.InnerText);
                                                break;
                                        }
                                    }
                                    break;
                                }
                            // The UI section's strings are taken verbatim, and its switches must
                            // be "True" or "False".
                            case "UI":
                                {
                                    XmlNodeList xnl5 = xn1.ChildNodes;
                                    foreach (XmlNode xn5 in xnl5)
                                    {
                                        switch (xn5.Name)
                                        {
                                            // An empty element yields an empty string here. No
                                            // directory check happens at this point; directories
                                            // are only created when the file is missing.
                                            case "AutoPrintDire":
                                                SystemParam.m_strAutoPrintDire = xn5.InnerText;
                                                break;
                                            case "HandPrintDire":
                                                SystemParam.m_strHandPrintDire = xn5.InnerText;
                                                break;
                                            case "MergePrintDire":
                                                SystemParam.m_strMergePrintDire = xn5.InnerText;
                                                break;
                                            case "MergePrintSaveDire":
                                                SystemParam.m_strMergePrintSaveDire = xn5.InnerText;
                                                break;
                                            case "ProName":
                                                SystemParam.m_strProName = xn5.InnerText;
                                                break;
                                            case "ShowTitle":
                                                SystemParam.m_bShowTitle = Convert.ToBoolean(xn5.InnerText);
                                                break;
                                            case "m_strFileType":
                                                SystemParam.m_strFileType = xn5.InnerText;
                                                break;
                                            case "m_bPrintFileName":
                                                SystemParam.m_bPrintFileName = Convert.ToBoolean(xn5.InnerText);
                                                break;
                                            case "IsUseFileHead":
                                                SystemParam.m_bIsUseFileHead = Convert.ToBoolean(xn5.InnerText);
                                                break;
                                            case "FileHeadText":
                                                SystemParam.m_strFileHeadText = xn5.InnerText;
                                                break;
                                            case "AutoRunStart":
                                                SystemParam.m_bAutoRunStart = Convert.ToBoolean(xn5.InnerText);
                                                break;
                                            case "PrintFinishCloseWindow":
                                                SystemParam.m_bPrintFinishCloseWindow = Convert.ToBoolean(xn5.InnerText);
                                                break;
                                            case "PrintSystemTime":
                                                SystemParam.m_bPrintSystemTime = Convert.ToBoolean(xn5.InnerText);
                                                break;
                                            case "Password":
                                                SystemParam.m_sAccountPassword = xn5.InnerText;
                                                break;
                                            // A non-numeric language value throws here and ends
                                            // the read.
                                            case "ProgramLanguage":
                                                SystemParam.m_nProgramLanguage = Convert.ToInt32(xn5.InnerText);
                                                break;
                                            case "AutoConnectIp":
                                                SystemParam.m_strAutoConnectIp = xn5.InnerText;
                                                break;
                                        }
                                    }
                                }
                                // This break comes after the block's closing brace but still
                                // belongs to the UI case.
                                break;
                            // DefaultParam paper dimensions use the separator-tolerant
                            // single-precision parsing; the speed values use plain integer
                            // conversion.
                            case "DefaultParam":
                                {
                                    XmlNodeList xn7 = xn1.ChildNodes;
                                    foreach (XmlNode xn11 in xn7)
                                    {
                                        switch (xn11.Name)
                                        {
                                            // "210,5" becomes "210.5" and loads as 210.5, while
                                            // "297" parses directly.
                                            case "PaperDesignLength":
                                                if (xn11.InnerText.Contains(","))
                                                {
                                                    xn11.InnerText = xn11.InnerText.Replace(',', '.');
                                                    try
                                                    {
                                                        DefaultParam.m_nPaperDesignLength = Convert.ToSingle(xn11.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                    catch (Exception)
                                                    {

                                                        xn11.InnerText = xn11.InnerText.Replace('.', ',');
                                                        DefaultParam.m_nPaperDesignLength = Convert.ToSingle(xn11.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        DefaultParam.m_nPaperDesignLength = Convert.ToSingle(xn11.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                    catch (Exception)
                                                    {

                                                        xn11.InnerText = xn11.InnerText.Replace('.', ',');
                                                        DefaultParam.m_nPaperDesignLength = Convert.ToSingle(xn11.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                }
                                                break;
                                            // Same two-attempt parsing, applied to the default
                                            // real length.
                                            case "PaperRealLength":
                                                if (xn11.InnerText.Contains(","))
                                                {
                                                    xn11.InnerText = xn11.InnerText.Replace(',', '.');
                                                    try
                                                    {
                                                        DefaultParam.m_nPaperRealLength = Convert.ToSingle(xn11.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                    catch (Exception)
                                                    {

                                                        xn11.InnerText = xn11.InnerText.Replace('.', ',');
                                                        DefaultParam.m_nPaperRealLength = Convert.ToSingle(xn11.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        DefaultParam.m_nPaperRealLength = Convert.ToSingle(xn11.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                    catch (Exception)
                                                    {

                                                        xn11.InnerText = xn11.InnerText.Replace('.', ',');
                                                        DefaultParam.m_nPaperRealLength = Convert.ToSingle(xn11.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                }
                                                break;
                                            // Same two-attempt parsing, applied to the default
                                            // design width.
                                            case "PaperDesignWidth":
                                                if (xn11.InnerText.Contains(","))
                                                {
                                                    xn11.InnerText = xn11.InnerText.Replace(',', '.');
                                                    try
                                                    {
                                                        DefaultParam.m_nPaperDesignWidth = Convert.ToSingle(xn11.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                    catch (Exception)
                                                    {

                                                        xn11.InnerText = xn11.InnerText.Replace('.', ',');
                                                        DefaultParam.m_nPaperDesignWidth = Convert.ToSingle(xn11.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        DefaultParam.m_nPaperDesignWidth = Convert.ToSingle(xn11.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                    catch (Exception)
                                                    {

                                                        xn11.InnerText = xn11.InnerText.Replace('.', ',');
                                                        DefaultParam.m_nPaperDesignWidth = Convert.ToSingle(xn11.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                }
                                                break;
                                            // Same two-attempt parsing, applied to the default
                                            // real width.
                                            case "PaperRealWidth":
                                                if (xn11.InnerText.Contains(","))
                                                {
                                                    xn11.InnerText = xn11.InnerText.Replace(',', '.');
                                                    try
                                                    {
                                                        DefaultParam.m_nPaperRealWidth = Convert.ToSingle(xn11.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                    catch (Exception)
                                                    {

                                                        xn11.InnerText = xn11.InnerText.Replace('.', ',');
                                                        DefaultParam.m_nPaperRealWidth = Convert.ToSingle(xn11.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        DefaultParam.m_nPaperRealWidth = Convert.ToSingle(xn11.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                    catch (Exception)
                                                    {

                                                        xn11.InnerText = xn11.InnerText.Replace('.', ',');
                                                        DefaultParam.m_nPaperRealWidth = Convert.ToSingle(xn11.InnerText, CultureInfo.InvariantCulture);
                                                    }
                                                }
                                                break;
                                            // The speed defaults are read without range checks.
                                            case "MotorLowSpeed":
                                                DefaultParam.m_nMotorLowSpeed = Convert.ToInt32(xn11.InnerText);
                                                break;
                                            case "MotorMiddleSpeed":
                                                DefaultParam.m_nMotorMiddleSpeed = Convert.ToInt32(xn11.InnerText);
                                                break;
                                            case "MotorHighSpeed":
                                                DefaultParam.m_nMotorHighSpeed = Convert.ToInt32(xn11.InnerText);
                                                break;
                                            case "MotorMiddleSpeedHP45":
                                                DefaultParam.m_nMotorMiddleSpeedHP45 = Convert.ToInt32(xn11.InnerText);
                                                break;
                                            case "MotorHighSpeedHP45":
                                                DefaultParam.m_nMotorHighSpeedHP45 = Convert.ToInt32(xn11.InnerText);
                                                break;
                                            case "PaperLowSpeed":
                                                DefaultParam.m_nPaperLowSpeed = Convert.ToInt32(xn11.InnerText);
                                                break;
                                            case "PaperHighSpeed":
                                                DefaultParam.m_nPaperHighSpeed = Convert.ToInt32(xn11.InnerText);
                                                break;
                                            case "PaperMoveSpeed":
                                                DefaultParam.m_nPaperMoveSpeed = Convert.ToInt32(xn11.InnerText);
                                                break;
                                            case "MotorMoveSpeed":
                                                DefaultParam.m_nMotorMoveSpeed = Convert.ToInt32(xn11.InnerText);
                                                break;
                                            case "MotorResetSpeed":
                                                DefaultParam.m_nMotorResetSpeed = Convert.ToInt32(xn11.InnerText);
                                                break;
                                            case "MotorPrintFinishResetSpeed":
                                                DefaultParam.m_nMotorPrintFinishResetSpeed = Convert.ToInt32(xn11.InnerText);
                                                break;
                                            case "shanpencishu":
                                                DefaultParam.m_nshanpencishu = Convert.ToInt32(xn11.InnerText);
                                                break;
                                            // Only an upper cap of 15 is applied: 20 loads as 15,
                                            // while -3 loads unchanged because no lower bound is
                                            // checked.
                                            case "jiansukedu":
                                                DefaultParam.m_njiansukedu = Convert.ToInt32(xn11.InnerText);
                                                if (DefaultParam.m_njiansukedu > 15)
                                                {
                                                    DefaultParam.m_njiansukedu = 15;
                                                }
                                                break;
                                            // Same upper cap of 15, applied to the TX800 value.
                                            case "jiansukeduTX800":
                                                DefaultParam.m_njiansukeduTX800 = Convert.ToInt32(xn11.InnerText);
                                                if (DefaultParam.m_njiansukeduTX800 > 15)
                                                {
                                                    DefaultParam.m_njiansukeduTX800 = 15;
                                                }
                                                break;
                                            // Same upper cap of 15, applied to the TX806 value.
                                            case "jiansukeduTX806":
                                                DefaultParam.m_njiansukeduTX806 = Convert.ToInt32(xn11.InnerText);
                                                if (DefaultParam.m_njiansukeduTX806 > 15)
                                                {
                                                    DefaultParam.m_njiansukeduTX806 = 15;
                                                }
                                                break;
                                        }
                                    }
                                }
                                break;
                        }
                    }
                }
               
                // The reader is closed once every section has been processed. The derived settings
                // below rely only on the static fields, not on the document.
                reader.Close();

                // The print type selects a print DPI pair and recomputes the head count,
                // overriding any HeadNum read from the file. Print type values outside 0 to 3
                // leave both the DPI pair and the head count unchanged.
                if (MachineParam.m_nPrintType == 0)//喷头喷印
                {
                    // Type 0 uses 300 by 300 and counts the four general head flags. With flags
                    // True, True, False and False, the count is 2.
                    SystemParam.m_nPrintDPIX = 300;
                    SystemParam.m_nPrintDPIY = 300;
                    MachineParam.m_nHeadNum = 0;
                    if (MachineParam.m_bHead1Enabled)
                    {
                        MachineParam.m_nHeadNum++;
                    }
                    if (MachineParam.m_bHead2Enabled)
                    {
                        MachineParam.m_nHeadNum++;
                    }
                    if (MachineParam.m_bHead3Enabled)
                    {
                        MachineParam.m_nHeadNum++;
                    }
                    if (MachineParam.m_bHead4Enabled)
                    {
                        MachineParam.m_nHeadNum++;
                    }
                }
                else if (MachineParam.m_nPrintType == 1)//打印8楞箱
                {
                    // Type 1 uses 180 by 180 with one head, whatever the enable flags say.
                    SystemParam.m_nPrintDPIX = 180;
                    SystemParam.m_nPrintDPIY = 180;
                    MachineParam.m_nHeadNum = 1;
                }
                else if (MachineParam.m_nPrintType == 2)//XAAR1201打印8楞箱
                {
                    // Type 2 is the only case with unequal axes: 150 horizontally and 120
                    // vertically, with one head.
                    SystemParam.m_nPrintDPIX = 150;
                    SystemParam.m_nPrintDPIY = 120;
                    MachineParam.m_nHeadNum = 1;
                }
                else if (MachineParam.m_nPrintType == 3)   //IUT308
                {
                    // Type 3 uses 300 by 300 like type 0, but counts the IUT308 enable flags
                    // instead.
                    SystemParam.m_nPrintDPIX = 300;
                    SystemParam.m_nPrintDPIY = 300;
                    MachineParam.m_nHeadNum = 0;
                    if (MachineParam.m_bHead1EnabledIUT308)
                    {
                        MachineParam.m_nHeadNum++;
                    }
                    if (MachineParam.m_bHead2EnabledIUT308)
                    {
                        MachineParam.m_nHeadNum++;
                    }
                    if (MachineParam.m_bHead3EnabledIUT308)
                    {
                        MachineParam.m_nHeadNum++;
                    }
                    if (MachineParam.m_bHead4EnabledIUT308)
                    {
                        MachineParam.m_nHeadNum++;
                    }
                }

                if (!File.Exists(finallyPath))
                {
                    if (!Directory.Exists(SystemParam.m_strAutoPrintDire))
                        Directory.CreateDirectory(SystemParam.m_strAutoPrintDire);
                    if (!Directory.Exists(SystemParam.m_strHandPrintDire))
                        Directory.CreateDirectory(SystemParam.m_strHandPrintDire);
                }
            }
            else
            {
                // With no settings file, the two print directories are created from the current
                // in-memory paths. CreateDirectory also builds any missing parent directories.
                if (!Directory.Exists(SystemParam.m_strAutoPrintDire))
                    Directory.CreateDirectory(SystemParam.m_strAutoPrintDire);
                if (!Directory.Exists(SystemParam.m_strHandPrintDire))
                    Directory.CreateDirectory(SystemParam.m_strHandPrintDire);
            }
        }

        /// <summary>
        /// Reads "Version Information.txt" from GlobalVar.m_sFilePath and copies its first six
        /// lines into six global strings. It does nothing when the file is missing or has fewer
        /// than six lines.
        /// </summary>
        static public void ReadVersionInformation()
        {
            // The path is built by concatenation, so m_sFilePath needs a trailing separator here
            // just as it does for the settings file.
            string finallyPath = GlobalVar.m_sFilePath + "Version Information.txt";
            if (File.Exists(finallyPath))
            {
                List<string> allList = new List<string>();
                StreamReader sar = new StreamReader(finallyPath);
                // Every line is collected before the count is checked, so a file with eight lines
                // still supplies only its first six.
                while (!sar.EndOfStream)
                {
                    string temp = sar.ReadLine();
                    allList.Add(temp);
                }
                sar.Close();
                // With fewer than six lines, for example four, none of the globals change. Partial
                // files never leave a mix of old and new version text.
                if (allList.Count >= 6)
                {
                    GlobalVar.m_strVersionText1 = allList[0];
                    GlobalVar.m_strVersionText2 = allList[1];
                    GlobalVar.m_strVersionText3 = allList[2];
                    GlobalVar.m_strVersionText4 = allList[3];
                    GlobalVar.m_strVersionText5 = allList[4];
                    GlobalVar.m_strVersionText6 = allList[5];
                }
            }
        }
    }
}
