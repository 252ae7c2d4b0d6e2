/*
 * Fills a printer settings dialog with display text and starting choices. Most captions, tooltips
 * and list entries come from a lookup in Global.language_data, keyed by a string returned from a
 * LazyStrings method. Many combo boxes get their items here and then a default selection, and the
 * lists of time zones, code pages and countries come from timeZones and the Parser tables. The
 * method reads shared state (Global.language_data, timeZones, oj, Parser) and needs that state
 * filled first. It only appends to item lists, so each call adds another full set of entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Localization;
using VELSANIX.Common;
using VELSANIX.GlobalData;

namespace App.Dialogs
{
    public partial class PrinterSettingsForm : Form
    {
        /// <summary>
        /// Runs through every control in one pass, with no branching except the unit default, the
        /// loops and the oj.Count check. A caption is built by indexing Global.language_data with
        /// the LazyStrings result wrapped in an interpolated string, then calling ToString on what
        /// comes back. If a lookup yields null, that ToString call throws and the controls after it
        /// keep their designer text. Because Items.Add appends, calling this twice on one form
        /// instance doubles every list, and the fixed item positions described below no longer
        /// hold.
        /// </summary>
        private void ApplyLocalizedText()
        {
            // The form title uses the same abi lookup as pK and pk below, so these three always
            // show identical text in any language.
            Text = Global.language_data[$"{LazyStrings.abi()}"].ToString();
            // Labels that end in LazyStrings.CachedString38() get the same fixed suffix after the
            // translated text. The suffix is not looked up in language_data, so it does not change
            // with the language. Controls without the suffix show the bare translated text.
            label_Unit.Text = Global.language_data[$"{LazyStrings.CachedString128()}"].ToString() + LazyStrings.CachedString38();
            // The two unit entries are added in this order so that index 0 and index 1 have fixed
            // meanings for any code that reads comboBox_Unit.SelectedIndex.
            comboBox_Unit.Items.Add(Global.language_data[$"{LazyStrings.CachedString130()}"].ToString());
            comboBox_Unit.Items.Add(Global.language_data[$"{LazyStrings.CachedString129()}"].ToString());
            // The default depends on the user's region. When RegionInfo.CurrentRegion.IsMetric is
            // true, the text is set to the CachedString130 entry, which is index 0. Otherwise it
            // is set to the CachedString129 entry at index 1. Setting Text to the exact text of an
            // existing item selects that item, so both the Text and the SelectedIndex reflect the
            // region choice.
            comboBox_Unit.Text = RegionInfo.CurrentRegion.IsMetric ? Global.language_data[$"{LazyStrings.CachedString130()}"].ToString() : Global.language_data[$"{LazyStrings.CachedString129()}"].ToString();
            // Shares the abi key with the form title and pk, so changing one key's translation
            // changes all three.
            pK.Text = Global.language_data[$"{LazyStrings.abi()}"].ToString();
            PI.Text = Global.language_data[$"{LazyStrings.abJ()}"].ToString();
            PB.Text = Global.language_data[$"{LazyStrings.abj()}"].ToString();
            or.Text = Global.language_data[$"{LazyStrings.ko()}"].ToString();
            Qh.Text = Global.language_data[$"{LazyStrings.CachedString76()}"].ToString();
            QI.Text = Global.language_data[$"{LazyStrings.CachedString309()}"].ToString();
            oq.Text = Global.language_data[$"{LazyStrings.CachedString136()}"].ToString();
            // CachedString143 is the most reused key here. QH, Sd, Sb, rz, Sv, sC, sn and pC all
            // get the same bare text from it.
            QH.Text = Global.language_data[$"{LazyStrings.CachedString143()}"].ToString();
            pY.Text = Global.language_data[$"{LazyStrings.abK()}"].ToString();
            QB.Text = Global.language_data[$"{LazyStrings.CachedString122()}"].ToString();
            pz.Text = Global.language_data[$"{LazyStrings.abk()}"].ToString();
            Qa.Text = Global.language_data[$"{LazyStrings.abL()}"].ToString();
            QC.Text = Global.language_data[$"{LazyStrings.abl()}"].ToString();
            Qc.Text = Global.language_data[$"{LazyStrings.abM()}"].ToString();
            pZ.Text = Global.language_data[$"{LazyStrings.abm()}"].ToString();
            QD.Text = Global.language_data[$"{LazyStrings.CachedString31()}"].ToString();
            Qd.Text = Global.language_data[$"{LazyStrings.abN()}"].ToString();
            Qb.Text = Global.language_data[$"{LazyStrings.abn()}"].ToString();
            py.Text = Global.language_data[$"{LazyStrings.abO()}"].ToString();
            QA.Text = Global.language_data[$"{LazyStrings.abo()}"].ToString();
            QK.Text = Global.language_data[$"{LazyStrings.abP()}"].ToString();
            // LazyStrings.Qt() here is a LazyStrings method, while the Qt set further down is a
            // form control. The same holds for Qu and Qw, so a key and a control that share a name
            // are different members of different types.
            Qu.Text = Global.language_data[$"{LazyStrings.Qt()}"].ToString();
            Qj.Text = Global.language_data[$"{LazyStrings.up()}"].ToString();
            QU.Text = Global.language_data[$"{LazyStrings.qZ()}"].ToString();
            QF.Text = Global.language_data[$"{LazyStrings.abp()}"].ToString();
            // pk and pK differ only in letter case and are separate fields, yet both receive the
            // abi text.
            pk.Text = Global.language_data[$"{LazyStrings.abi()}"].ToString();
            px.Text = Global.language_data[$"{LazyStrings.abQ()}"].ToString() + LazyStrings.CachedString38();
            pv.Text = Global.language_data[$"{LazyStrings.gw()}"].ToString() + LazyStrings.CachedString38();
            pw.Text = Global.language_data[$"{LazyStrings.abq()}"].ToString() + LazyStrings.CachedString38();
            pq.Text = Global.language_data[$"{LazyStrings.abR()}"].ToString() + LazyStrings.CachedString38();
            pl.Text = Global.language_data[$"{LazyStrings.abr()}"].ToString();
            pr.Text = Global.language_data[$"{LazyStrings.iH()}"].ToString() + LazyStrings.CachedString38();
            pt.Text = Global.language_data[$"{LazyStrings.abS()}"].ToString() + LazyStrings.CachedString38();
            pT.Text = Global.language_data[$"{LazyStrings.Lb()}"].ToString() + LazyStrings.CachedString38();
            pp.Text = Global.language_data[$"{LazyStrings.ih()}"].ToString() + LazyStrings.CachedString38();
            pO.Text = Global.language_data[$"{LazyStrings.abs()}"].ToString() + LazyStrings.CachedString38();
            po.Text = Global.language_data[$"{LazyStrings.ii()}"].ToString() + LazyStrings.CachedString38();
            // pm and pM both take the abT text without a suffix.
            pm.Text = Global.language_data[$"{LazyStrings.abT()}"].ToString();
            pM.Text = Global.language_data[$"{LazyStrings.abT()}"].ToString();
            Qt.Text = Global.language_data[$"{LazyStrings.abt()}"].ToString() + LazyStrings.CachedString38();
            Qs.Text = Global.language_data[$"{LazyStrings.abU()}"].ToString() + LazyStrings.CachedString38();
            QW.Text = Global.language_data[$"{LazyStrings.uQ()}"].ToString();
            qW.Text = Global.language_data[$"{LazyStrings.il()}"].ToString() + LazyStrings.CachedString38();
            qw.Text = Global.language_data[$"{LazyStrings.iM()}"].ToString() + LazyStrings.CachedString38();
            qx.Text = Global.language_data[$"{LazyStrings.abu()}"].ToString() + LazyStrings.CachedString38();
            qy.Text = Global.language_data[$"{LazyStrings.CachedString132()}"].ToString() + LazyStrings.CachedString38();
            qz.Text = Global.language_data[$"{LazyStrings.abV()}"].ToString() + LazyStrings.CachedString38();
            Ra.Text = Global.language_data[$"{LazyStrings.CachedString150()}"].ToString() + LazyStrings.CachedString38();
            Rd.Text = Global.language_data[$"{LazyStrings.abv()}"].ToString() + LazyStrings.CachedString38();
            qs.Text = Global.language_data[$"{LazyStrings.CachedString193()}"].ToString() + LazyStrings.CachedString38();
            qT.Text = Global.language_data[$"{LazyStrings.abW()}"].ToString() + LazyStrings.CachedString38();
            qu.Text = Global.language_data[$"{LazyStrings.abw()}"].ToString() + LazyStrings.CachedString38();
            // RC, Rb and RB, along with Pt, QQ, QN and Tb further down, all show the bare uu text.
            RC.Text = Global.language_data[$"{LazyStrings.uu()}"].ToString();
            Rb.Text = Global.language_data[$"{LazyStrings.uu()}"].ToString();
            RB.Text = Global.language_data[$"{LazyStrings.uu()}"].ToString();
            qV.Text = Global.language_data[$"{LazyStrings.abX()}"].ToString() + LazyStrings.CachedString38();
            qv.Text = Global.language_data[$"{LazyStrings.abx()}"].ToString() + LazyStrings.CachedString38();
            qS.Text = Global.language_data[$"{LazyStrings.CachedString299()}"].ToString() + LazyStrings.CachedString38();
            RD.Text = Global.language_data[$"{LazyStrings.abY()}"].ToString() + LazyStrings.CachedString38();
            RF.Text = Global.language_data[$"{LazyStrings.@in()}"].ToString() + LazyStrings.CachedString38();
            qP.Text = Global.language_data[$"{LazyStrings.aby()}"].ToString() + LazyStrings.CachedString38();
            qO.Text = Global.language_data[$"{LazyStrings.Kj()}"].ToString() + LazyStrings.CachedString38();
            qn.Text = Global.language_data[$"{LazyStrings.abZ()}"].ToString() + LazyStrings.CachedString38();
            qM.Text = Global.language_data[$"{LazyStrings.abz()}"].ToString() + LazyStrings.CachedString38();
            qL.Text = Global.language_data[$"{LazyStrings.aCA()}"].ToString() + LazyStrings.CachedString38();
            qr.Text = Global.language_data[$"{LazyStrings.aCa()}"].ToString() + LazyStrings.CachedString38();
            qR.Text = Global.language_data[$"{LazyStrings.aCB()}"].ToString() + LazyStrings.CachedString38();
            qQ.Text = Global.language_data[$"{LazyStrings.aCb()}"].ToString() + LazyStrings.CachedString38();
            qp.Text = Global.language_data[$"{LazyStrings.aCC()}"].ToString() + LazyStrings.CachedString38();
            qK.Text = Global.language_data[$"{LazyStrings.aCc()}"].ToString() + LazyStrings.CachedString38();
            qJ.Text = Global.language_data[$"{LazyStrings.aCD()}"].ToString() + LazyStrings.CachedString38();
            qI.Text = Global.language_data[$"{LazyStrings.aCd()}"].ToString() + LazyStrings.CachedString38();
            qh.Text = Global.language_data[$"{LazyStrings.aCE()}"].ToString() + LazyStrings.CachedString38();
            QX.Text = Global.language_data[$"{LazyStrings.CachedString40()}"].ToString();
            Qw.Text = Global.language_data[$"{LazyStrings.aCe()}"].ToString();
            // The tooltip is built by interpolation: a LazyStrings prefix, then the translated fx
            // text, then the Jf suffix. The lookup result is interpolated directly, without a
            // ToString call. A null result therefore becomes empty text instead of throwing,
            // unlike the captions.
            oP.SetToolTip(EditStandByTime, $"{LazyStrings.aCF()}{Global.language_data[$"{LazyStrings.fx()}"]}{LazyStrings.Jf()}");
            // Uses the same middle lookup and closing suffix as the EditStandByTime tooltip. Only
            // the leading LazyStrings value differs (aCf here, aCF there).
            oP.SetToolTip(EditSleepTime, $"{LazyStrings.aCf()}{Global.language_data[$"{LazyStrings.fx()}"]}{LazyStrings.Jf()}");
            RK.Text = Global.language_data[$"{LazyStrings.eD()}"].ToString() + LazyStrings.CachedString38();
            RJ.Text = Global.language_data[$"{LazyStrings.eE()}"].ToString() + LazyStrings.CachedString38();
            RI.Text = Global.language_data[$"{LazyStrings.ee()}"].ToString() + LazyStrings.CachedString38();
            RH.Text = Global.language_data[$"{LazyStrings.eF()}"].ToString() + LazyStrings.CachedString38();
            RL.Text = Global.language_data[$"{LazyStrings.aCG()}"].ToString();
            RO.Text = Global.language_data[$"{LazyStrings.aCg()}"].ToString();
            Rs.Text = Global.language_data[$"{LazyStrings.Po()}"].ToString() + LazyStrings.CachedString38();
            RT.Text = Global.language_data[$"{LazyStrings.aCH()}"].ToString() + LazyStrings.CachedString38();
            sy.Text = Global.language_data[$"{LazyStrings.aCh()}"].ToString() + LazyStrings.CachedString38();
            Rr.Text = Global.language_data[$"{LazyStrings.PP()}"].ToString() + LazyStrings.CachedString38();
            RS.Text = Global.language_data[$"{LazyStrings.aCI()}"].ToString() + LazyStrings.CachedString38();
            RR.Text = Global.language_data[$"{LazyStrings.aCi()}"].ToString() + LazyStrings.CachedString38();
            // These six controls, RN through Rv, take bare translated text with no suffix.
            RN.Text = Global.language_data[$"{LazyStrings.PO()}"].ToString();
            Rn.Text = Global.language_data[$"{LazyStrings.dt()}"].ToString();
            Rl.Text = Global.language_data[$"{LazyStrings.aCJ()}"].ToString();
            Rm.Text = Global.language_data[$"{LazyStrings.aCj()}"].ToString();
            RM.Text = Global.language_data[$"{LazyStrings.aCK()}"].ToString();
            Rv.Text = Global.language_data[$"{LazyStrings.aCk()}"].ToString();
            rl.Text = Global.language_data[$"{LazyStrings.aCL()}"].ToString() + LazyStrings.CachedString38();
            rg.Text = Global.language_data[$"{LazyStrings.aCl()}"].ToString() + LazyStrings.CachedString38();
            rk.Text = Global.language_data[$"{LazyStrings.Ju()}"].ToString() + LazyStrings.CachedString38();
            // rf uses the Qu key with the suffix, and SF below uses the same key without it.
            // Several keys in this block are used twice in this way, by one control here and one
            // further down.
            rf.Text = Global.language_data[$"{LazyStrings.Qu()}"].ToString() + LazyStrings.CachedString38();
            rj.Text = Global.language_data[$"{LazyStrings.eH()}"].ToString() + LazyStrings.CachedString38();
            ri.Text = Global.language_data[$"{LazyStrings.aCM()}"].ToString() + LazyStrings.CachedString38();
            rh.Text = Global.language_data[$"{LazyStrings.Qw()}"].ToString() + LazyStrings.CachedString38();
            rm.Text = Global.language_data[$"{LazyStrings.aCm()}"].ToString() + LazyStrings.CachedString38();
            Rx.Text = Global.language_data[$"{LazyStrings.aCN()}"].ToString() + LazyStrings.CachedString38();
            rV.Text = Global.language_data[$"{LazyStrings.aCn()}"].ToString() + LazyStrings.CachedString38();
            re.Text = Global.language_data[$"{LazyStrings.CachedString25()}"].ToString() + LazyStrings.CachedString38();
            rF.Text = Global.language_data[$"{LazyStrings.aCO()}"].ToString() + LazyStrings.CachedString38();
            rU.Text = Global.language_data[$"{LazyStrings.aCo()}"].ToString() + LazyStrings.CachedString38();
            rR.Text = Global.language_data[$"{LazyStrings.aCP()}"].ToString() + LazyStrings.CachedString38();
            rq.Text = Global.language_data[$"{LazyStrings.hj()}"].ToString() + LazyStrings.CachedString38();
            // rO and SR both use CachedString37 with no suffix, and rn and Sq both use aCp. These
            // pairs stay in step when the translation changes.
            rO.Text = Global.language_data[$"{LazyStrings.CachedString37()}"].ToString();
            rn.Text = Global.language_data[$"{LazyStrings.aCp()}"].ToString();
            rQ.Text = Global.language_data[$"{LazyStrings.aCQ()}"].ToString() + LazyStrings.CachedString38();
            rp.Text = Global.language_data[$"{LazyStrings.aCq()}"].ToString() + LazyStrings.CachedString38();
            rP.Text = Global.language_data[$"{LazyStrings.aCR()}"].ToString() + LazyStrings.CachedString38();
            ru.Text = Global.language_data[$"{LazyStrings.aCr()}"].ToString() + LazyStrings.CachedString38();
            RX.Text = Global.language_data[$"{LazyStrings.aCS()}"].ToString();
            rv.Text = Global.language_data[$"{LazyStrings.fj()}"].ToString();
            // From here the keys repeat those of the rf–rp block, mostly with the suffix: eH for
            // SJ, aCM for SI, Qw for SG, aCO for Sf, aCm for rx, aCN for rX, CachedString25 for SC
            // and aCn for Sa. SF is the exception and has no suffix.
            SF.Text = Global.language_data[$"{LazyStrings.Qu()}"].ToString();
            Se.Text = Global.language_data[$"{LazyStrings.aCs()}"].ToString();
            SJ.Text = Global.language_data[$"{LazyStrings.eH()}"].ToString() + LazyStrings.CachedString38();
            SI.Text = Global.language_data[$"{LazyStrings.aCM()}"].ToString() + LazyStrings.CachedString38();
            SG.Text = Global.language_data[$"{LazyStrings.Qw()}"].ToString() + LazyStrings.CachedString38();
            Sf.Text = Global.language_data[$"{LazyStrings.aCO()}"].ToString() + LazyStrings.CachedString38();
            rx.Text = Global.language_data[$"{LazyStrings.aCm()}"].ToString() + LazyStrings.CachedString38();
            rX.Text = Global.language_data[$"{LazyStrings.aCN()}"].ToString() + LazyStrings.CachedString38();
            SC.Text = Global.language_data[$"{LazyStrings.CachedString25()}"].ToString() + LazyStrings.CachedString38();
            Sa.Text = Global.language_data[$"{LazyStrings.aCn()}"].ToString() + LazyStrings.CachedString38();
            // Sd, Sb and rz get identical text from CachedString143, as QH did above.
            Sd.Text = Global.language_data[$"{LazyStrings.CachedString143()}"].ToString();
            Sb.Text = Global.language_data[$"{LazyStrings.CachedString143()}"].ToString();
            rz.Text = Global.language_data[$"{LazyStrings.CachedString143()}"].ToString();
            Sz.Text = Global.language_data[$"{LazyStrings.aCT()}"].ToString() + LazyStrings.CachedString38();
            Sy.Text = Global.language_data[$"{LazyStrings.aCt()}"].ToString() + LazyStrings.CachedString38();
            SY.Text = Global.language_data[$"{LazyStrings.aCU()}"].ToString() + LazyStrings.CachedString38();
            Sw.Text = Global.language_data[$"{LazyStrings.aCu()}"].ToString() + LazyStrings.CachedString38();
            SR.Text = Global.language_data[$"{LazyStrings.CachedString37()}"].ToString();
            Sq.Text = Global.language_data[$"{LazyStrings.aCp()}"].ToString();
            // St and ST reuse the aCQ and aCq keys already given to rQ and rp, and keep the
            // suffix.
            St.Text = Global.language_data[$"{LazyStrings.aCQ()}"].ToString() + LazyStrings.CachedString38();
            ST.Text = Global.language_data[$"{LazyStrings.aCq()}"].ToString() + LazyStrings.CachedString38();
            Ss.Text = Global.language_data[$"{LazyStrings.aCV()}"].ToString() + LazyStrings.CachedString38();
            SL.Text = Global.language_data[$"{LazyStrings.aCv()}"].ToString() + LazyStrings.CachedString38();
            So.Text = Global.language_data[$"{LazyStrings.aCW()}"].ToString() + LazyStrings.CachedString38();
            SS.Text = Global.language_data[$"{LazyStrings.aCw()}"].ToString() + LazyStrings.CachedString38();
            // The two check boxes take their captions from different keys (aCX and aCx) and have
            // no suffix appended.
            checkBox_8021X_VerifyTLS_S.Text = Global.language_data[$"{LazyStrings.aCX()}"].ToString();
            checkBox_8021X_VerifyTLS_C.Text = Global.language_data[$"{LazyStrings.aCx()}"].ToString();
            Sr.Text = Global.language_data[$"{LazyStrings.aCY()}"].ToString() + LazyStrings.CachedString38();
            // Sl uses the same aCe key as Qw above.
            Sl.Text = Global.language_data[$"{LazyStrings.aCe()}"].ToString();
            Sv.Text = Global.language_data[$"{LazyStrings.CachedString143()}"].ToString();
            sE.Text = Global.language_data[$"{LazyStrings.aCy()}"].ToString() + LazyStrings.CachedString38();
            sI.Text = Global.language_data[$"{LazyStrings.aCZ()}"].ToString() + LazyStrings.CachedString38();
            // Only the caption of RadioGroupDisable is set here. Its checked state is left as the
            // designer set it.
            RadioGroupDisable.Text = Global.language_data[$"{LazyStrings.Re()}"].ToString();
            sj.Text = Global.language_data[$"{LazyStrings.CachedString308()}"].ToString();
            sJ.Text = Global.language_data[$"{LazyStrings.aCP()}"].ToString() + LazyStrings.CachedString38();
            si.Text = Global.language_data[$"{LazyStrings.hj()}"].ToString() + LazyStrings.CachedString38();
            sh.Text = Global.language_data[$"{LazyStrings.aCz()}"].ToString() + LazyStrings.CachedString38();
            sl.Text = Global.language_data[$"{LazyStrings.acA()}"].ToString() + LazyStrings.CachedString38();
            sD.Text = Global.language_data[$"{LazyStrings.aca()}"].ToString() + LazyStrings.CachedString38();
            // sd gets the fX text and sc the fx text. RadioSyncClockOn and sR below repeat the
            // same pair.
            sd.Text = Global.language_data[$"{LazyStrings.fX()}"].ToString();
            sc.Text = Global.language_data[$"{LazyStrings.fx()}"].ToString();
            sg.Text = Global.language_data[$"{LazyStrings.acB()}"].ToString() + LazyStrings.CachedString38();
            sf.Text = Global.language_data[$"{LazyStrings.io()}"].ToString();
            sC.Text = Global.language_data[$"{LazyStrings.CachedString143()}"].ToString();
            sQ.Text = Global.language_data[$"{LazyStrings.acb()}"].ToString() + LazyStrings.CachedString38();
            // RadioSyncClockOn gets the fX text, the same text as sd.
            RadioSyncClockOn.Text = Global.language_data[$"{LazyStrings.fX()}"].ToString();
            sR.Text = Global.language_data[$"{LazyStrings.fx()}"].ToString();
            // sS, sT and sU share the translated acC text. They differ only in the untranslated
            // suffix (acc, acD and acd), not in the usual CachedString38 suffix.
            sS.Text = Global.language_data[$"{LazyStrings.acC()}"].ToString() + LazyStrings.acc();
            sT.Text = Global.language_data[$"{LazyStrings.acC()}"].ToString() + LazyStrings.acD();
            sU.Text = Global.language_data[$"{LazyStrings.acC()}"].ToString() + LazyStrings.acd();
            sP.Text = Global.language_data[$"{LazyStrings.acE()}"].ToString() + LazyStrings.CachedString38();
            ss.Text = Global.language_data[$"{LazyStrings.ace()}"].ToString();
            st.Text = Global.language_data[$"{LazyStrings.acF()}"].ToString();
            // Uses the tooltip pattern: a fixed CachedString331 prefix, the translated acf text,
            // and the Jf suffix. A null lookup therefore shows as empty text between the two fixed
            // parts. Pg and PH below are built the same way.
            sr.Text = $"{LazyStrings.CachedString331()}{Global.language_data[$"{LazyStrings.acf()}"]}{LazyStrings.Jf()}";
            sO.Text = Global.language_data[$"{LazyStrings.acG()}"].ToString() + LazyStrings.CachedString38();
            sn.Text = Global.language_data[$"{LazyStrings.CachedString143()}"].ToString();
            
            // This fixed first entry shifts the time zones down by one, so item i+1 in ComboBoxTimeZone
            // corresponds to timeZones[i]. Any code mapping ComboBoxTimeZone.SelectedIndex back to timeZones
            // must subtract 1 and treat index 0 separately.
            ComboBoxTimeZone.Items.Add(LazyStrings.CachedString45());
            
            // timeZones must already be filled before this method runs. If it is empty, ComboBoxTimeZone holds
            // only the first entry.
            for (int i = 0; i < timeZones.Count; i++)
            {
	            // Each time zone entry contributes only its Description text. The object itself is
	            // not stored in the combo box, so the selection can be mapped back only by index
	            // into timeZones.
	            ComboBoxTimeZone.Items.Add(timeZones[i].Description);
            }

            #region mine

            // This region follows the same lookup-plus-suffix pattern. Several keys repeat: acg
            // for PX and TD, acH for Pv, pA and TC, aci for Pr and TB, and kK for Ph and PE.
            PX.Text = Global.language_data[$"{LazyStrings.acg()}"].ToString() + LazyStrings.CachedString38();
            Pv.Text = Global.language_data[$"{LazyStrings.acH()}"].ToString() + LazyStrings.CachedString38();
            Pu.Text = Global.language_data[$"{LazyStrings.ach()}"].ToString() + LazyStrings.CachedString38();
            Ps.Text = Global.language_data[$"{LazyStrings.acI()}"].ToString() + LazyStrings.CachedString38();
            Pr.Text = Global.language_data[$"{LazyStrings.aci()}"].ToString() + LazyStrings.CachedString38();
            // Pt shows the bare uu text, like RC, Rb and RB above.
            Pt.Text = Global.language_data[$"{LazyStrings.uu()}"].ToString();
            Pq.Text = Global.language_data[$"{LazyStrings.acJ()}"].ToString() + LazyStrings.CachedString38();
            Pp.Text = Global.language_data[$"{LazyStrings.acj()}"].ToString() + LazyStrings.CachedString38();
            Po.Text = Global.language_data[$"{LazyStrings.acK()}"].ToString() + LazyStrings.CachedString38();
            Pn.Text = Global.language_data[$"{LazyStrings.ack()}"].ToString() + LazyStrings.CachedString38();
            Pm.Text = Global.language_data[$"{LazyStrings.acL()}"].ToString() + LazyStrings.CachedString38();
            Pl.Text = Global.language_data[$"{LazyStrings.acl()}"].ToString() + LazyStrings.CachedString38();
            PK.Text = Global.language_data[$"{LazyStrings.acM()}"].ToString() + LazyStrings.CachedString38();
            PZ.Text = Global.language_data[$"{LazyStrings.acm()}"].ToString() + LazyStrings.CachedString38();
            // pA repeats the acH caption of Pv, and TC below does the same.
            pA.Text = Global.language_data[$"{LazyStrings.acH()}"].ToString() + LazyStrings.CachedString38();
            pc.Text = Global.language_data[$"{LazyStrings.ik()}"].ToString() + LazyStrings.CachedString38();
            pg.Text = Global.language_data[$"{LazyStrings.acN()}"].ToString() + LazyStrings.CachedString38();
            pi.Text = Global.language_data[$"{LazyStrings.acn()}"].ToString() + LazyStrings.CachedString38();
            pJ.Text = Global.language_data[$"{LazyStrings.acO()}"].ToString() + LazyStrings.CachedString38();
            pG.Text = Global.language_data[$"{LazyStrings.aco()}"].ToString() + LazyStrings.CachedString38();
            pD.Text = Global.language_data[$"{LazyStrings.acP()}"].ToString() + LazyStrings.CachedString38();
            pC.Text = Global.language_data[$"{LazyStrings.CachedString143()}"].ToString();
            QQ.Text = Global.language_data[$"{LazyStrings.uu()}"].ToString();
            QN.Text = Global.language_data[$"{LazyStrings.uu()}"].ToString();
            // TD, TC and TB mirror PX, Pv and Pr, with the same keys and the suffix. Tb mirrors Pt
            // with the bare uu text.
            TD.Text = Global.language_data[$"{LazyStrings.acg()}"].ToString() + LazyStrings.CachedString38();
            TC.Text = Global.language_data[$"{LazyStrings.acH()}"].ToString() + LazyStrings.CachedString38();
            TB.Text = Global.language_data[$"{LazyStrings.aci()}"].ToString() + LazyStrings.CachedString38();
            Tb.Text = Global.language_data[$"{LazyStrings.uu()}"].ToString();
            Pd.Text = Global.language_data[$"{LazyStrings.acp()}"].ToString() + LazyStrings.CachedString38();
            Ph.Text = Global.language_data[$"{LazyStrings.kK()}"].ToString() + LazyStrings.CachedString38();
            // Built like sr: the CachedString331 prefix and Jf suffix around the translated acQ
            // text. This control does not get the CachedString38 suffix.
            Pg.Text = $"{LazyStrings.CachedString331()}{Global.language_data[$"{LazyStrings.acQ()}"]}{LazyStrings.Jf()}";
            PE.Text = Global.language_data[$"{LazyStrings.kK()}"].ToString() + LazyStrings.CachedString38();
            // PH uses the same prefix and suffix around the acq text.
            PH.Text = $"{LazyStrings.CachedString331()}{Global.language_data[$"{LazyStrings.acq()}"]}{LazyStrings.Jf()}";
            PF.Text = Global.language_data[$"{LazyStrings.acR()}"].ToString();
            PD.Text = Global.language_data[$"{LazyStrings.acr()}"].ToString();
            Pb.Text = Global.language_data[$"{LazyStrings.acS()}"].ToString();
            QJ.Text = Global.language_data[$"{LazyStrings.acs()}"].ToString();
            Pa.Text = Global.language_data[$"{LazyStrings.acT()}"].ToString() + LazyStrings.CachedString38();
            PA.Text = Global.language_data[$"{LazyStrings.act()}"].ToString() + LazyStrings.CachedString38();
            oZ.Text = Global.language_data[$"{LazyStrings.acU()}"].ToString() + LazyStrings.CachedString38();
            oY.Text = Global.language_data[$"{LazyStrings.acu()}"].ToString() + LazyStrings.CachedString38();
            oX.Text = Global.language_data[$"{LazyStrings.acV()}"].ToString() + LazyStrings.CachedString38();
            ow.Text = Global.language_data[$"{LazyStrings.acv()}"].ToString();
            oW.Text = Global.language_data[$"{LazyStrings.acW()}"].ToString() + LazyStrings.CachedString38();
            ov.Text = Global.language_data[$"{LazyStrings.acw()}"].ToString() + LazyStrings.CachedString38();

            #endregion

            #region other

            // Three entries in fixed order: index 0 is the CachedString124 text, 1 is
            // CachedString125 and 2 is CachedString126. The selection below starts at the first
            // entry.
            ComboBoxMediaSensor.Items.Add(Global.language_data[$"{LazyStrings.CachedString124()}"].ToString());
            ComboBoxMediaSensor.Items.Add(Global.language_data[$"{LazyStrings.CachedString125()}"].ToString());
            ComboBoxMediaSensor.Items.Add(Global.language_data[$"{LazyStrings.CachedString126()}"].ToString());
            // Setting SelectedIndex from -1 to 0 raises SelectedIndexChanged. Any handler attached
            // to this or the other combo boxes therefore runs while the captions are still being
            // filled.
            ComboBoxMediaSensor.SelectedIndex = 0;

            // RE gets six entries with fx at index 0, followed by acX, acx, acY, acy and acZ at
            // indexes 1 to 5. Selecting 0 starts RE on the fx entry.
            RE.Items.Add(Global.language_data[$"{LazyStrings.fx()}"].ToString());
            RE.Items.Add(Global.language_data[$"{LazyStrings.acX()}"].ToString());
            RE.Items.Add(Global.language_data[$"{LazyStrings.acx()}"].ToString());
            RE.Items.Add(Global.language_data[$"{LazyStrings.acY()}"].ToString());
            RE.Items.Add(Global.language_data[$"{LazyStrings.acy()}"].ToString());
            RE.Items.Add(Global.language_data[$"{LazyStrings.acZ()}"].ToString());
            RE.SelectedIndex = 0;

            // Two-entry lists throughout this region put fx at index 0 and fX at index 1, and
            // start on index 0. The same layout is used by ComboBoxRibbonSensor,
            // ComboBoxRibbonEncoder, ComboBoxRibbonSaver, Pe, ComboBoxHead, ComboBoxReprint,
            // ComboBoxPresentSensorD, ComboBoxCutterEquippedD, comboBox_802_11r, TF and Tf.
            ComboBoxRibbon.Items.Add(Global.language_data[$"{LazyStrings.fx()}"].ToString());
            ComboBoxRibbon.Items.Add(Global.language_data[$"{LazyStrings.fX()}"].ToString());
            ComboBoxRibbon.SelectedIndex = 0;

            ComboBoxRibbonSensor.Items.Add(Global.language_data[$"{LazyStrings.fx()}"].ToString());
            ComboBoxRibbonSensor.Items.Add(Global.language_data[$"{LazyStrings.fX()}"].ToString());
            ComboBoxRibbonSensor.SelectedIndex = 0;

            ComboBoxRibbonEncoder.Items.Add(Global.language_data[$"{LazyStrings.fx()}"].ToString());
            ComboBoxRibbonEncoder.Items.Add(Global.language_data[$"{LazyStrings.fX()}"].ToString());
            ComboBoxRibbonEncoder.SelectedIndex = 0;

            ComboBoxRibbonSaver.Items.Add(Global.language_data[$"{LazyStrings.fx()}"].ToString());
            ComboBoxRibbonSaver.Items.Add(Global.language_data[$"{LazyStrings.fX()}"].ToString());
            ComboBoxRibbonSaver.SelectedIndex = 0;

            // code page
            for (int i = 0; i < Parser.CodePageNameTable.Length; i++)
            {
                // The table entries are added unchanged and in order, so combo index i matches
                // Parser.CodePageNameTable[i] and the index can be used directly with the table.
                comboBoxCodepage.Items.Add(Parser.CodePageNameTable[i]);
            }
            // If CodePageNameTable were empty, the list would have no items and this assignment
            // would throw ArgumentOutOfRangeException. The same applies to CountryNameTable below.
            comboBoxCodepage.SelectedIndex = 0;

            // country
            for (int i = 0; i < Parser.CountryNameTable.Length; i++)
            {
                // As with code pages, combo index i matches Parser.CountryNameTable[i].
                comboBoxCountry.Items.Add(Parser.CountryNameTable[i]);
            }
            comboBoxCountry.SelectedIndex = 0;

            // Pe uses the same fx/fX two-entry layout as the ribbon lists.
            Pe.Items.Add(Global.language_data[$"{LazyStrings.fx()}"].ToString());
            Pe.Items.Add(Global.language_data[$"{LazyStrings.fX()}"].ToString());
            Pe.SelectedIndex = 0;

            ComboBoxHead.Items.Add(Global.language_data[$"{LazyStrings.fx()}"].ToString());
            ComboBoxHead.Items.Add(Global.language_data[$"{LazyStrings.fX()}"].ToString());
            ComboBoxHead.SelectedIndex = 0;

            ComboBoxReprint.Items.Add(Global.language_data[$"{LazyStrings.fx()}"].ToString());
            ComboBoxReprint.Items.Add(Global.language_data[$"{LazyStrings.fX()}"].ToString());
            ComboBoxReprint.SelectedIndex = 0;

            // Two entries: CachedString145 at index 0 and CachedString146 at index 1.
            ComboBoxThreshold.Items.Add(Global.language_data[$"{LazyStrings.CachedString145()}"].ToString());
            ComboBoxThreshold.Items.Add(Global.language_data[$"{LazyStrings.CachedString146()}"].ToString());
            ComboBoxThreshold.SelectedIndex = 0;

            // Three entries: acz at index 0, aDA at 1 and aDa at 2. The default is acz.
            ComboBoxPrintQuality.Items.Add(Global.language_data[$"{LazyStrings.acz()}"].ToString());
            ComboBoxPrintQuality.Items.Add(Global.language_data[$"{LazyStrings.aDA()}"].ToString());
            ComboBoxPrintQuality.Items.Add(Global.language_data[$"{LazyStrings.aDa()}"].ToString());
            ComboBoxPrintQuality.SelectedIndex = 0;

            // No items are added to ComboBoxBaudrate here, so its list must already be filled before
            // this call or the assignment throws. The same applies to ComboBoxDatabit, ComboBoxStopBit,
            // ComboBoxBTPairMode, EditBTMode, ComboBoxWiFiEncryption and ComboBoxEAPType.
            ComboBoxBaudrate.SelectedIndex = 0;

            ComboBoxDatabit.SelectedIndex = 0;

            // Three entries with dT at index 0, then aDB and aDb. Unlike the lists covered by the
            // comment above, ComboBoxParity is filled here before its selection is set.
            ComboBoxParity.Items.Add(Global.language_data[$"{LazyStrings.dT()}"].ToString());
            ComboBoxParity.Items.Add(Global.language_data[$"{LazyStrings.aDB()}"].ToString());
            ComboBoxParity.Items.Add(Global.language_data[$"{LazyStrings.aDb()}"].ToString());
            ComboBoxParity.SelectedIndex = 0;

            ComboBoxStopBit.SelectedIndex = 0;

            ComboBoxBTPairMode.SelectedIndex = 0;

            EditBTMode.SelectedIndex = 0;

            ComboBoxWiFiEncryption.SelectedIndex = 0;

            // The fx entry is added only when oj has at most one element, so the meaning of rG's
            // indexes depends on oj.Count. With oj.Count of 0 or 1, rG holds fx at index 0 and fX
            // at index 1. With oj.Count of 2 or more, it holds only fX at index 0. oj must not be
            // null here.
            if (oj.Count <= 1)
            {
	            rG.Items.Add(Global.language_data[$"{LazyStrings.fx()}"].ToString());
            }

            rG.Items.Add(Global.language_data[$"{LazyStrings.fX()}"].ToString());
            // Index 0 is the fx entry when oj.Count is at most 1, and the fX entry otherwise. Code
            // reading rG.SelectedIndex must take oj.Count into account.
            rG.SelectedIndex = 0;

            // ComboBoxEAPType, like ComboBoxBaudrate, must already have items at this point.
            ComboBoxEAPType.SelectedIndex = 0;
            
            // Five entries, aDC, aDc, im, aDD and aDd, at indexes 0 to 4. The default is aDC.
            ComboBoxPrintModeZ.Items.Add(Global.language_data[$"{LazyStrings.aDC()}"].ToString());
            ComboBoxPrintModeZ.Items.Add(Global.language_data[$"{LazyStrings.aDc()}"].ToString());
            ComboBoxPrintModeZ.Items.Add(Global.language_data[$"{LazyStrings.im()}"].ToString());
            ComboBoxPrintModeZ.Items.Add(Global.language_data[$"{LazyStrings.aDD()}"].ToString());
            ComboBoxPrintModeZ.Items.Add(Global.language_data[$"{LazyStrings.aDd()}"].ToString());
            ComboBoxPrintModeZ.SelectedIndex = 0;

            // ComboBoxMediaPowerUpZ and ComboBoxHeadCloseZ get the same four options in the same order,
            // so an index taken from one means the same choice in the other. Keep the two blocks in step.
            ComboBoxMediaPowerUpZ.Items.Add(Global.language_data[$"{LazyStrings.aDE()}"].ToString());
            ComboBoxMediaPowerUpZ.Items.Add(Global.language_data[$"{LazyStrings.CachedString122()}"].ToString());
            ComboBoxMediaPowerUpZ.Items.Add(Global.language_data[$"{LazyStrings.aDe()}"].ToString());
            ComboBoxMediaPowerUpZ.Items.Add(Global.language_data[$"{LazyStrings.aDF()}"].ToString());
            ComboBoxMediaPowerUpZ.SelectedIndex = 0;

            ComboBoxHeadCloseZ.Items.Add(Global.language_data[$"{LazyStrings.aDE()}"].ToString());
            ComboBoxHeadCloseZ.Items.Add(Global.language_data[$"{LazyStrings.CachedString122()}"].ToString());
            ComboBoxHeadCloseZ.Items.Add(Global.language_data[$"{LazyStrings.aDe()}"].ToString());
            ComboBoxHeadCloseZ.Items.Add(Global.language_data[$"{LazyStrings.aDF()}"].ToString());
            ComboBoxHeadCloseZ.SelectedIndex = 0;

            // Same fx/fX layout as the other two-entry lists, starting on fx.
            ComboBoxPresentSensorD.Items.Add(Global.language_data[$"{LazyStrings.fx()}"].ToString());
            ComboBoxPresentSensorD.Items.Add(Global.language_data[$"{LazyStrings.fX()}"].ToString());
            ComboBoxPresentSensorD.SelectedIndex = 0;

            ComboBoxCutterEquippedD.Items.Add(Global.language_data[$"{LazyStrings.fx()}"].ToString());
            ComboBoxCutterEquippedD.Items.Add(Global.language_data[$"{LazyStrings.fX()}"].ToString());
            ComboBoxCutterEquippedD.SelectedIndex = 0;

            // Three entries: tg at index 0, aDf at 1 and aDG at 2.
            ComboBoxControlCodesD.Items.Add(Global.language_data[$"{LazyStrings.tg()}"].ToString());
            ComboBoxControlCodesD.Items.Add(Global.language_data[$"{LazyStrings.aDf()}"].ToString());
            ComboBoxControlCodesD.Items.Add(Global.language_data[$"{LazyStrings.aDG()}"].ToString());
            ComboBoxControlCodesD.SelectedIndex = 0;

            Pe.SelectedIndex = 0;

            // comboBox_802_11r uses the fx/fX layout and starts on fx.
            comboBox_802_11r.Items.Add(Global.language_data[$"{LazyStrings.fx()}"].ToString());
            comboBox_802_11r.Items.Add(Global.language_data[$"{LazyStrings.fX()}"].ToString());
            comboBox_802_11r.SelectedIndex = 0;
            
            // Three entries: aDg at index 0, aDH at 1 and aDh at 2. The default is aDg.
            ComboBoxFormatAttribD.Items.Add(Global.language_data[$"{LazyStrings.aDg()}"].ToString());
            ComboBoxFormatAttribD.Items.Add(Global.language_data[$"{LazyStrings.aDH()}"].ToString());
            ComboBoxFormatAttribD.Items.Add(Global.language_data[$"{LazyStrings.aDh()}"].ToString());
            ComboBoxFormatAttribD.SelectedIndex = 0;
            
            // ComboBoxDotWidthMulD and ComboBoxDotHeightMulD take their entries straight from LazyStrings
            // with no language lookup, so they show the same text in every language.
            // ComboBoxDotHeightMulD has the same first two entries as ComboBoxDotWidthMulD plus a third.
            ComboBoxDotWidthMulD.Items.Add(LazyStrings.EJ());
            ComboBoxDotWidthMulD.Items.Add(LazyStrings.EI());
            // Index 0 is the EJ entry and index 1 is EI. Because ComboBoxDotHeightMulD starts with
            // the same two, indexes 0 and 1 mean the same in both lists.
            ComboBoxDotWidthMulD.SelectedIndex = 0;
            
            ComboBoxDotHeightMulD.Items.Add(LazyStrings.EJ());
            ComboBoxDotHeightMulD.Items.Add(LazyStrings.EI());
            ComboBoxDotHeightMulD.Items.Add(LazyStrings.EH());
            // Index 2 exists only in this list, so an index of 2 taken from here has no match in
            // ComboBoxDotWidthMulD.
            ComboBoxDotHeightMulD.SelectedIndex = 0;

            // TF and Tf both use the fx/fX layout and start on fx.
            TF.Items.Add(Global.language_data[$"{LazyStrings.fx()}"].ToString());
            TF.Items.Add(Global.language_data[$"{LazyStrings.fX()}"].ToString());
            TF.SelectedIndex = 0;

            Tf.Items.Add(Global.language_data[$"{LazyStrings.fx()}"].ToString());
            Tf.Items.Add(Global.language_data[$"{LazyStrings.fX()}"].ToString());
            Tf.SelectedIndex = 0;

            #region 隐藏网络设置

            // TE is taken out of Qv's tab pages only after its controls have their captions. It no
            // longer shows, but the TE field still refers to it, so its controls can still be read
            // and written in code.
            Qv.TabPages.Remove(TE);

            #endregion

            #endregion
        }
    }
}
