/*
 * Part of the printer settings dialog. It enables the cutter button only for one linerless cutter
 * type setting. It also holds a static table that pairs numeric zone codes with offsets from GMT
 * in seconds and a localized label for each. The button state is worked out again on every call
 * from the current printerConfig, so it lags behind until the method is called after that setting
 * changes.
 */
using System.Windows.Forms;
using VELSANIX.GlobalData;
using VELSANIX.GlobalData.Connection;
using VELSANIX.GlobalData.Structure;
using System.Collections.Generic;

namespace App.Dialogs
{
public partial class PrinterSettingsForm : Form
{
/// <summary>
/// Reads printerConfig.LinerlessCutterType when it is called, so printerConfig must be assigned
/// first. The button keeps its state until this runs again after the setting is edited.
/// </summary>
private void UpdateCutterButton()
{
// Only the exact value 1 enables the button. Every other value, such as 0, 2 or a negative number,
// falls through to the else branch and disables it.
if (printerConfig.LinerlessCutterType == 1)
{
cutterButton.Enabled = true;
}
else
{
cutterButton.Enabled = false;
}
}

/// <summary>
/// Each entry holds a zone code, an offset in seconds and a label. Offsets run from -43200 (-12 h)
/// up to 46800 (+13 h), and codes rise with them but skip numbers. Several codes share one offset:
/// 10, 13 and 15 all give -25200 (-7 h), so an offset does not point back to a single code. Some
/// offsets are not whole hours: 190 gives 19800 s = 5 h 30 min, and 193 gives 20700 s = 5 h 45 min.
/// Being static, the list is built once and shared by every form, and its label calls run only at
/// that time.
/// </summary>
private static List<TIMEZONE> timeZones= new List<TIMEZONE>//地區碼轉GMT，依UI資料
{
new TIMEZONE( 0,-43200,Localization.LazyStrings.ajK() ),
new TIMEZONE( 1,-39600,Localization.LazyStrings.ajk() ),
new TIMEZONE( 2,-36000,Localization.LazyStrings.ajL() ),
new TIMEZONE( 3,-32400,Localization.LazyStrings.ajl() ),
new TIMEZONE( 4,-28800,Localization.LazyStrings.ajM() ),

new TIMEZONE( 10,-25200,Localization.LazyStrings.ajm() ),
new TIMEZONE( 13,-25200,Localization.LazyStrings.ajN() ),
new TIMEZONE( 15 ,-25200,Localization.LazyStrings.ajn() ),

new TIMEZONE( 20 ,-21600,Localization.LazyStrings.ajO() ),
new TIMEZONE( 25 ,-21600,Localization.LazyStrings.ajo() ),
new TIMEZONE( 30 ,-21600,Localization.LazyStrings.ajP() ),
new TIMEZONE( 33 ,-21600,Localization.LazyStrings.ajp() ),

new TIMEZONE( 35 ,-18000,Localization.LazyStrings.ajQ() ),
new TIMEZONE( 40 ,-18000,Localization.LazyStrings.ajq() ),
new TIMEZONE( 45 ,-18000,Localization.LazyStrings.ajR() ),

new TIMEZONE( 50 ,-14400,Localization.LazyStrings.ajr() ),
new TIMEZONE( 55 ,-14400,Localization.LazyStrings.ajS() ),
new TIMEZONE( 56 ,-14400,Localization.LazyStrings.ajs() ),

new TIMEZONE( 60 ,-12600,Localization.LazyStrings.ajT() ),
new TIMEZONE( 65 ,-10800,Localization.LazyStrings.ajt() ),
new TIMEZONE( 70 ,-10800,Localization.LazyStrings.ajU() ),
new TIMEZONE( 73 ,-10800,Localization.LazyStrings.aju() ),
new TIMEZONE( 75 ,-7200,Localization.LazyStrings.ajV() ),
new TIMEZONE( 80 ,-3600,Localization.LazyStrings.ajv() ),
new TIMEZONE( 83 ,-3600,Localization.LazyStrings.ajW() ),

new TIMEZONE( 85 ,0,Localization.LazyStrings.ajw() ),
new TIMEZONE( 90 ,0,Localization.LazyStrings.ajX() ),

new TIMEZONE( 95 ,3600,Localization.LazyStrings.ajx() ),
new TIMEZONE( 100 ,3600,Localization.LazyStrings.ajY() ),
new TIMEZONE( 105 ,3600,Localization.LazyStrings.ajy() ),
new TIMEZONE( 110 ,3600 ,Localization.LazyStrings.ajZ()  ),
new TIMEZONE( 113 ,3600,Localization.LazyStrings.ajz() ),

new TIMEZONE( 115 ,7200,Localization.LazyStrings.aKA() ),
new TIMEZONE( 120 ,7200,Localization.LazyStrings.aKa() ),
new TIMEZONE( 125 ,7200,Localization.LazyStrings.aKB() ),
new TIMEZONE( 130 ,7200,Localization.LazyStrings.aKb() ),
new TIMEZONE( 135 ,7200,Localization.LazyStrings.aKC() ),
new TIMEZONE( 140 ,7200,Localization.LazyStrings.aKc() ),

new TIMEZONE( 145 ,10800,Localization.LazyStrings.aKD() ),
new TIMEZONE( 150 ,10800,Localization.LazyStrings.aKd() ),
new TIMEZONE( 155 ,10800,Localization.LazyStrings.aKE() ),
new TIMEZONE( 158 ,10800,Localization.LazyStrings.aKe() ),

new TIMEZONE( 160 ,12600,Localization.LazyStrings.aKF() ),

new TIMEZONE( 165 , 14400 ,Localization.LazyStrings.aKf() ),
new TIMEZONE( 170 ,14400,Localization.LazyStrings.aKG() ),
new TIMEZONE( 175 ,14400,Localization.LazyStrings.aKg() ),

new TIMEZONE( 180 ,18000,Localization.LazyStrings.aKH() ),
new TIMEZONE( 185 ,18000,Localization.LazyStrings.aKh() ),

new TIMEZONE( 190 ,19800,Localization.LazyStrings.aKI() ),

new TIMEZONE( 193 ,20700,Localization.LazyStrings.aKi() ),

new TIMEZONE( 195 ,21600,Localization.LazyStrings.aKJ() ),
new TIMEZONE( 200 ,21600 ,Localization.LazyStrings.aKj() ),
new TIMEZONE( 201 ,21600,Localization.LazyStrings.aKK() ),

new TIMEZONE( 203 ,23400,Localization.LazyStrings.aKk() ),

new TIMEZONE( 205 ,25200,Localization.LazyStrings.aKL() ),
new TIMEZONE( 207 ,25200,Localization.LazyStrings.aKl() ),

new TIMEZONE( 210 ,28800,Localization.LazyStrings.aKM() ),
new TIMEZONE( 215 ,28800,Localization.LazyStrings.aKm() ),
new TIMEZONE( 220 ,28800,Localization.LazyStrings.aKN() ),
new TIMEZONE( 225 ,28800,Localization.LazyStrings.aKn() ),
new TIMEZONE( 227 ,28800,Localization.LazyStrings.aKO() ),

new TIMEZONE( 230 ,32400,Localization.LazyStrings.aKo() ),
new TIMEZONE( 235 ,32400 ,Localization.LazyStrings.aKP() ),
new TIMEZONE( 240 ,32400,Localization.LazyStrings.aKp() ),

new TIMEZONE( 245 ,34200,Localization.LazyStrings.aKQ() ),
new TIMEZONE( 250,34200,Localization.LazyStrings.aKq() ),

new TIMEZONE( 255 ,36000,Localization.LazyStrings.aKR() ),
new TIMEZONE( 260 ,36000,Localization.LazyStrings.aKr() ),
new TIMEZONE( 265 ,36000,Localization.LazyStrings.aKS() ),
new TIMEZONE( 270 ,36000,Localization.LazyStrings.aKs() ),
new TIMEZONE( 275 ,36000,Localization.LazyStrings.aKT() ),

new TIMEZONE( 280 ,39600,Localization.LazyStrings.aKt() ),

new TIMEZONE( 285 ,43200,Localization.LazyStrings.aKU() ),
new TIMEZONE( 290 ,43200,Localization.LazyStrings.aKu() ),

new TIMEZONE( 300 ,46800,Localization.LazyStrings.aKV() ),
};

}
}
