/*
 * Imports a procurement schedule from an XML file into the XPO store for the current organization,
 * using one session that is opened at the start and disposed at the end. The contact and header
 * sections are read first and kept in locals. Each element of the positions list then creates or
 * updates a schedule entry, together with its purchase, code record, product lines and budget
 * classification references, and can seed next year's purchase plan from it. Elements of the final
 * positions list are stored as per-code amount records for each single-supplier category and as
 * summary totals. Progress goes to the form through BeginInvoke, and the category tree is reloaded
 * once the import finishes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Xpo;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.Xml;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.Data.Filtering;


namespace DalvoTia
{
	public partial class formView_PlanGrafik : XtraForm
	{
		/// <summary>
		/// Reads the file named by the xlsName field, takes no arguments and returns nothing;
		/// problems are reported through message boxes. Any exception thrown while parsing or
		/// saving is caught by the outer catch, which logs it and shows its message instead of the
		/// completion message. The early returns for an unusable document also skip the completion
		/// message, the progress stop and the tree reload, but the inner finally still disposes the
		/// session.
		/// </summary>
		private void ImportXml()
		{
			try
			{
				// The status caption is set here and is replaced with the generic information
				// caption only after the session has been disposed, so it stays visible for the
				// whole import.
				Program._mainForm.SetFormInfo("Идет загрузка файла");
				Thread.Sleep(200);
				
				// Set to true below when any user record satisfies the FlControl criterion. It
				// then decides whether an "in development" status document is created for the
				// schedule year and, when a new plan is seeded, for the following year.
				bool fl_Control_User=false;
				
				// Every lookup, creation and Save in the rest of the method goes through this one
				// session. Objects saved earlier in the import can therefore be found by later
				// FindObject calls, for example a nomenclature created for one product and reused
				// by the next.
				Session oUoW=SOLRILIAGlobal.oXpo.Get_Session("", false);
				try
				{
					// The organization bound to the session. Every created object is stamped with
					// it and nearly every lookup is filtered by it, so imported data never mixes
					// with another organization's records.
					set_Org org=SOLRILIAGlobal.oXpo.GetOrgBySession(oUoW);
					
					XmlDocument oXmlDoc = new XmlDocument();
					// With no resolver, the loader does not fetch external DTDs or entity files
					// referenced by the document.
					oXmlDoc.XmlResolver=null;
					oXmlDoc.Load(xlsName);
					if(oXmlDoc==null)
						{
							XtraMessageBox.Show("Не удалось загрузить файл.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return; 
						}
					
					// Expects the document node's second child to be the root element, which
					// assumes one node such as the XML declaration comes before it, and takes that
					// root's first child as the container of the sections. A file without that
					// prolog or nesting makes the indexer throw, and the outer catch handles the
					// exception.
					XmlNode RootNote=oXmlDoc.SelectSingleNode("/").ChildNodes[1].ChildNodes[0];
					if(RootNote==null)
						{
							XtraMessageBox.Show("Не удалось загрузить файл(1).", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return; 
						}
					
					// The sections are handled in document order, and the order matters. The
					// commonInfo section has to come before providedPurchases, because the year,
					// site id, plan number and the new-plan answer are only set when commonInfo is
					// processed. If it comes later, year is still empty and the first
					// Convert.ToInt32(year) throws.
					XmlNodeList mainList=RootNote.ChildNodes;
					if(mainList==null)
					{
						XtraMessageBox.Show("Не удалось загрузить файл(2).", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return; 
					}
					// The second argument excludes deleted objects from the search. Finding any
					// user that matches is enough; which user it is makes no difference.
					if(oUoW.FindObject<set_User>(CriteriaOperator.Parse("FlControl"),false)!=null)
					{
						fl_Control_User=true;
					}
					// These defaults stay in effect only for values that the commonInfo section
					// does not supply. idZak stays -1 and version stays 0 when their elements are
					// absent, and confirmDate stays the current time if commonInfo is missing
					// entirely.
					int idZak=-1;
					string planNumber="";
					string year="";
					int version=0;
					string descr="";
					DateTime confirmDate=DateTime.Now;
					bool fl_NewPlan=false;
					
					// Each top-level child is checked against every section name in turn. An
					// element with an unknown name is skipped, and a repeated section is processed
					// again, so its values overwrite the earlier ones.
					foreach(XmlNode node in mainList)
					{
						if(node.LocalName=="responsibleContactInfo")
						{
							// The contact person is copied into the organization only when its
							// last-name field is still empty, so a contact that is already filled
							// in is never overwritten by an import. The last, first and middle
							// names are required here: if one is missing, the indexer returns null
							// and reading InnerText throws.
							if(org.IspolF==string.Empty)
							{
								org.IspolF=node["lastName",node.NamespaceURI].InnerText;
								org.IspolI=node["firstName",node.NamespaceURI].InnerText;
								org.IspolO=node["middleName",node.NamespaceURI].InnerText;
								// The phone, fax and email checks are text searches of the
								// serialized contents rather than element lookups, so the optional
								// fields are read only when their names appear somewhere after the
								// first character.
								if(node.InnerXml.IndexOf("phone")>0)
									org.IspolTel=node["phone",node.NamespaceURI].InnerText;
								if(node.InnerXml.IndexOf("fax")>0)
									org.IspolFax=node["fax",node.NamespaceURI].InnerText;
								if(node.InnerXml.IndexOf("email")>0)
									org.IspolMail=node["email",node.NamespaceURI].InnerText;
								// The organization is saved right away, separately from the
								// schedule objects saved later in the loop.
								org.Save();
							}
						}
						
						// Header values read here are shared by every position that follows. year
						// is kept as a string because the store compares it as text in fin_god,
						// and it is converted to int wherever arithmetic or an integer field needs
						// it.
						if(node.LocalName == "commonInfo")
						{
							if(node.InnerXml.IndexOf("id")>0)
								idZak=Convert.ToInt32(node["id",node.NamespaceURI].InnerText);
							if(node.InnerXml.IndexOf("planNumber")>0)
								planNumber=node["planNumber",node.NamespaceURI].InnerText;
							year=node["year",node.NamespaceURI].InnerText;
							// Asks the user whether to seed next year's plan only when the
							// organization has no set_PlanZak for the following year. For example,
							// with year "2017" it searches for fin_god "2018". The answer is asked
							// once per header and then drives the new-plan block for every
							// position.
							if(oUoW.FindObject<set_PlanZak>(CriteriaOperator.Parse("org==? and fin_god==?", org, (Convert.ToInt32(year)+1).ToString()))==null)
								if(XtraMessageBox.Show("Создать план закупок на следующий финансовый год?", "Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes)
									fl_NewPlan=true;
							descr=node["description",node.NamespaceURI].InnerText;
							// Convert.ToDateTime parses with the current culture. The result is
							// used only when no confirmation-date record exists yet for this year.
							confirmDate=Convert.ToDateTime(node["confirmDate",node.NamespaceURI].InnerText);
							if(node.InnerXml.IndexOf("versionNumber")>0)
								version=Convert.ToInt32(node["versionNumber",node.NamespaceURI].InnerText);
						}
						
						
						
						
						// The purchases section holds two lists that are processed in sequence:
						// detailed positions first, then final positions with the category
						// amounts.
						if(node.LocalName=="providedPurchases")
						{
							// Slot 0 holds the positions list and slot 1 the finalPositions list.
							// If a child name repeats, the later one replaces the earlier one, and
							// a missing list leaves its slot null so that its loop is skipped.
							XmlNodeList[] _childList = new XmlNodeList[2];
							
							XmlNodeList purchasesList=node.ChildNodes;
							foreach(XmlNode childNode in purchasesList)
							{
								if(childNode.LocalName=="positions")
								{
									_childList[0]=childNode.ChildNodes;
								}
								
								if(childNode.LocalName=="finalPositions")
								{
									_childList[1]=childNode.ChildNodes;
								}
							}
							if(_childList[0]!=null)
							{
							// The maximum is count minus one because the position is set to the
							// zero-based countPos after each position; the last position of a
							// 10-element list sets 9 and fills the bar. The update is queued
							// through BeginInvoke so it runs on the thread that owns the form's
							// controls.
							this.BeginInvoke((MethodInvoker)delegate() {progBar_Main.Properties.Maximum=_childList[0].Count-1; fl_open_mode=2;});
							// A running number shared by all positions. It advances only when a
							// brand-new next-year purchase is created, so those purchases get plan
							// numbers 0001, 0002 and so on, in creation order across the whole
							// file.
							int numberZak=1;
							int countPos=0;
							foreach(XmlNode _childNode in _childList[0])
							{
								// Per-position values are reset on every pass, so a field that is
								// missing from one position never inherits a value from the
								// previous one.
								string code0_numberPos="";
								string mode="";
								string kbk="";
								double amount_kbk=0;
								string kvr="";
								double amount_kvr=0;
								string okved="";
								string okved2="";
								string name="";
								double cost=0;
								string typePurchase="";
								
								// Yearly amounts are kept as "year;amount" strings, for example
								// "2018;1500.00", and are split again when the amounts are
								// distributed across plan years.
								List<string> kbks=new List<string>();
								List<string> kvrs=new List<string>();
								
								string request="";
								string pretender="";
								string pretender55="";
								string proc_calc="";
								// dop_treb is not declared here and is assigned like a field; it
								// is cleared for every position so that a requirement text from an
								// earlier position is not copied onto a later one.
								dop_treb="";
								
								// objs receives product lines that are new to this purchase. Lines
								// matched to an existing product are updated in place and are not
								// added a second time.
								List<set_ObjZakupka> objs = null;
								
								string legalActRequisites="";
								
								string obosn="";
								string commentary="";
								
								string purchasePlacingTerm="";
								string contractExecutionTerm="";
								string stages="";
								string periodic="";
								
								
								// orderNumber takes priority when the order number is built;
								// without it the number is cut out of the position number.
								if(_childNode.InnerXml.IndexOf("orderNumber")>0)
									code0_numberPos=_childNode["commonInfo",_childNode.NamespaceURI]["orderNumber",_childNode.NamespaceURI].InnerText;
								
								// mode holds the full position number from the file. It serves as
								// the lookup key for an existing schedule entry, as the
								// numberPosSite of the code record, and as the source of numberPG.
								if(_childNode.InnerXml.IndexOf("positionNumber")>0)
									mode=_childNode["commonInfo",_childNode.NamespaceURI]["positionNumber",_childNode.NamespaceURI].InnerText;
								
								
								// Budget classification is chosen in priority order: a KBK2016
								// code, then an older KBK code, then KVR and KOSGU codes. A
								// KBK2016 code fills kbk, and every other form fills kvr, which
								// determines which splitting branch runs later.
								if(_childNode.InnerXml.IndexOf("KBK2016")>0)
								{
									// A yearly breakdown, when present, is used instead of the
									// single amount; amount_kbk is then left at 0 and the yearly
									// list supplies the plan-year amounts.
									if(_childNode.InnerXml.IndexOf("amountKBKs2016Years")>0)
									{
										// Within the code block, the code child sets kbk and each
										// yearsList child adds one "year;amount" entry. Children
										// appear in document order, so a later code child replaces
										// an earlier one.
										foreach(XmlNode childNode in _childNode["commonInfo",_childNode.NamespaceURI]["amountKBKs2016Years",_childNode.NamespaceURI]["KBK2016",_childNode.NamespaceURI].ChildNodes)
										{
											if(childNode.LocalName=="code")
											{
												kbk=childNode.InnerText;
											}
											
											if(childNode.LocalName=="yearsList")
												kbks.Add(childNode["year",childNode.NamespaceURI].InnerText+';'+childNode["yearAmount",childNode.NamespaceURI].InnerText);
										}
									}
									else
									{
										// Single-amount form: the code is required, while a
										// missing amount leaves amount_kbk at 0, which becomes the
										// current-year plan amount.
										kbk=_childNode["commonInfo",_childNode.NamespaceURI]["amountKBKs2016",_childNode.NamespaceURI]["KBK2016",_childNode.NamespaceURI]["code",_childNode.NamespaceURI].InnerText;
										
										if(_childNode["commonInfo",_childNode.NamespaceURI]["amountKBKs2016",_childNode.NamespaceURI]["KBK2016",_childNode.NamespaceURI].InnerXml.IndexOf("amount")>0)
											amount_kbk=Convert.ToDouble(_childNode["commonInfo",_childNode.NamespaceURI]["amountKBKs2016",_childNode.NamespaceURI]["KBK2016",_childNode.NamespaceURI]["amount",_childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
										else
											amount_kbk=0;
									}
								}
								else
								{
									// An older KBK code is stored in kvr rather than kbk, so it
									// later goes through the split that ends in a KOSGU part. The
									// search for "KBK" also matches inside "KBK2016", but that
									// case was already handled by the first branch.
									if(_childNode.InnerXml.IndexOf("KBK")>0)
									{
										// The same yearly-versus-single choice as for KBK2016. The
										// yearly entries go to kvrs and the single amount to
										// amount_kvr, which the kvr branch reads later.
										if(_childNode.InnerXml.IndexOf("amountKBKsYears")>0)
										{
											foreach(XmlNode childNode in _childNode["commonInfo",_childNode.NamespaceURI]["amountKBKsYears",_childNode.NamespaceURI]["KBK",_childNode.NamespaceURI].ChildNodes)
											{
												if(childNode.LocalName=="code")
												{
													kvr=childNode.InnerText;
												}
												
												if(childNode.LocalName=="yearsList")
													kvrs.Add(childNode["year",childNode.NamespaceURI].InnerText+';'+childNode["yearAmount",childNode.NamespaceURI].InnerText);
											}
										}
										else
										{
											
											kvr=_childNode["commonInfo",_childNode.NamespaceURI]["amountKBKs",_childNode.NamespaceURI]["KBK",_childNode.NamespaceURI]["code",_childNode.NamespaceURI].InnerText;
											
											if(_childNode["commonInfo",_childNode.NamespaceURI]["amountKBKs",_childNode.NamespaceURI]["KBK",_childNode.NamespaceURI].InnerXml.IndexOf("amount")>0)
												amount_kvr=Convert.ToDouble(_childNode["commonInfo",_childNode.NamespaceURI]["amountKBKs",_childNode.NamespaceURI]["KBK",_childNode.NamespaceURI]["amount",_childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
											else
												amount_kvr=0;
										}
									}
									else
									{
									// The KVR test governs the whole if/else pair that follows. A
									// position with no KVR text reads neither the yearly nor the
									// single KVR form, and kvr stays empty unless the KOSGU block
									// fills it.
									if(_childNode.InnerXml.IndexOf("KVR")>0)
										if(_childNode.InnerXml.IndexOf("amountKVRsYears")>0)
									{
										foreach(XmlNode childNode in _childNode["commonInfo",_childNode.NamespaceURI]["amountKVRsYears",_childNode.NamespaceURI]["KVR",_childNode.NamespaceURI].ChildNodes)
										{
											if(childNode.LocalName=="code")
											{
												// The 17-zero prefix puts the code at offset 17. For
												// a code "244" the result is 20 characters, and the
												// later split yields "000", "0000", "0000000", "000"
												// and "244" from offsets 0, 3, 7, 14 and 17.
												kvr=String.Concat("00000000000000000", childNode.InnerText);
											}
											
											if(childNode.LocalName=="yearsList")
												kvrs.Add(childNode["year",childNode.NamespaceURI].InnerText+';'+childNode["yearAmount",childNode.NamespaceURI].InnerText);
										}
									}
									else
										{
											// Single-amount KVR form with the same zero padding. A
											// missing amount leaves amount_kvr at 0.
											kvr=String.Concat("00000000000000000", _childNode["commonInfo",_childNode.NamespaceURI]["amountKVRs",_childNode.NamespaceURI]["KVR",_childNode.NamespaceURI]["code",_childNode.NamespaceURI].InnerText);
											
											if(_childNode["commonInfo",_childNode.NamespaceURI]["amountKVRs",_childNode.NamespaceURI]["KVR",_childNode.NamespaceURI].InnerXml.IndexOf("amount")>0)
												amount_kvr=Convert.ToDouble(_childNode["commonInfo",_childNode.NamespaceURI]["amountKVRs",_childNode.NamespaceURI]["KVR",_childNode.NamespaceURI]["amount",_childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
											else
												amount_kvr=0;
										}
									
									// KOSGU is checked after KVR. When present, it replaces kvr
									// with its own padded code, and its yearly entries are
									// appended to the same kvrs list that may already hold KVR
									// entries.
									if(_childNode.InnerXml.IndexOf("KOSGU")>0)
										if(_childNode.InnerXml.IndexOf("amountKOSGUsYears")>0)
									{
										foreach(XmlNode childNode in _childNode["commonInfo",_childNode.NamespaceURI]["amountKOSGUsYears",_childNode.NamespaceURI]["KOSGU",_childNode.NamespaceURI].ChildNodes)
										{
											if(childNode.LocalName=="code")
											{
												kvr=String.Concat("00000000000000000", childNode.InnerText);
											}
											
											if(childNode.LocalName=="yearsList")
												kvrs.Add(childNode["year",childNode.NamespaceURI].InnerText+';'+childNode["yearAmount",childNode.NamespaceURI].InnerText);
										}
									}
									else
										{
											// A single KOSGU code is padded in the same way, so it
											// too lands at offset 17 and is read as the KOSGU part
											// of the combination.
											kvr=String.Concat("00000000000000000", _childNode["commonInfo",_childNode.NamespaceURI]["amountKOSGUs",_childNode.NamespaceURI]["KOSGU",_childNode.NamespaceURI]["code",_childNode.NamespaceURI].InnerText);
											
											if(_childNode["commonInfo",_childNode.NamespaceURI]["amountKOSGUs",_childNode.NamespaceURI]["KOSGU",_childNode.NamespaceURI].InnerXml.IndexOf("amount")>0)
												amount_kvr=Convert.ToDouble(_childNode["commonInfo",_childNode.NamespaceURI]["amountKOSGUs",_childNode.NamespaceURI]["KOSGU",_childNode.NamespaceURI]["amount",_childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
											else
												amount_kvr=0;
										}
									}
								}
								
								// The OKVEDs element is required. An OKVED2 code fills okved2 and
								// leaves okved empty, otherwise the OKVED code fills okved;
								// exactly one of the two is later looked up and linked to the code
								// record.
								if(_childNode["commonInfo",_childNode.NamespaceURI]["OKVEDs",_childNode.NamespaceURI].InnerXml.IndexOf("OKVED2")>0)
									okved2=_childNode["commonInfo",_childNode.NamespaceURI]["OKVEDs",_childNode.NamespaceURI]["OKVED2",_childNode.NamespaceURI]["code",_childNode.NamespaceURI].InnerText;
								else
									okved=_childNode["commonInfo",_childNode.NamespaceURI]["OKVEDs",_childNode.NamespaceURI]["OKVED",_childNode.NamespaceURI]["code",_childNode.NamespaceURI].InnerText;
								
								
								// The subject name, maximum price and placing-way code are
								// required. A missing one makes the indexer return null and the
								// access throw, which ends the whole import in the catch.
								name=_childNode["commonInfo",_childNode.NamespaceURI]["contractSubjectName",_childNode.NamespaceURI].InnerText;
								
								// Amounts are parsed with the invariant culture, so the file must
								// use a dot as decimal separator whatever the user's regional
								// settings.
								cost=Convert.ToDouble(_childNode["commonInfo",_childNode.NamespaceURI]["contractMaxPrice",_childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
								
								if(_childNode.InnerXml.IndexOf("legalActRequisites")>0)
									legalActRequisites=_childNode["commonInfo",_childNode.NamespaceURI]["legalActRequisites",_childNode.NamespaceURI].InnerText;
								
								
								typePurchase=_childNode["commonInfo",_childNode.NamespaceURI]["placingWay",_childNode.NamespaceURI]["code",_childNode.NamespaceURI].InnerText;
								
								// The modification reason id and the optional comment are read
								// only when a modification block exists; obosn stays empty
								// otherwise, and the reason fields of the entry are then left
								// unchanged.
								if(_childNode.InnerXml.IndexOf("positionModification")>0)
								{
									obosn=_childNode["commonInfo",_childNode.NamespaceURI]["positionModification",_childNode.NamespaceURI]["changeReason",_childNode.NamespaceURI]["id",_childNode.NamespaceURI].InnerText;
									
									if(_childNode.InnerXml.IndexOf("additionalInfo")>0)
										commentary=_childNode["commonInfo",_childNode.NamespaceURI]["positionModification",_childNode.NamespaceURI]["additionalInfo",_childNode.NamespaceURI].InnerText;
								}
								
								
								
								
								
								// Both terms are built as "month;year" strings, for example
								// "3;2017". They are split again when the month name and year
								// fields of the entry are filled.
								purchasePlacingTerm=_childNode["purchaseConditions",_childNode.NamespaceURI]["purchaseGraph",_childNode.NamespaceURI]["purchasePlacingTerm",_childNode.NamespaceURI]["month",_childNode.NamespaceURI].InnerText+';'+_childNode["purchaseConditions",_childNode.NamespaceURI]["purchaseGraph",_childNode.NamespaceURI]["purchasePlacingTerm",_childNode.NamespaceURI]["year",_childNode.NamespaceURI].InnerText;
								
								contractExecutionTerm=_childNode["purchaseConditions",_childNode.NamespaceURI]["purchaseGraph",_childNode.NamespaceURI]["contractExecutionTerm",_childNode.NamespaceURI]["month",_childNode.NamespaceURI].InnerText+';'+_childNode["purchaseConditions",_childNode.NamespaceURI]["purchaseGraph",_childNode.NamespaceURI]["contractExecutionTerm",_childNode.NamespaceURI]["year",_childNode.NamespaceURI].InnerText;
								
								// The stage text is stored as it stands in sroki, and the
								// periodicity text is matched against the period dictionary by
								// name.
								stages=_childNode["purchaseConditions",_childNode.NamespaceURI]["purchaseGraph",_childNode.NamespaceURI]["contractExecutionStages",_childNode.NamespaceURI].InnerText;
								
								periodic=_childNode["purchaseConditions",_childNode.NamespaceURI]["purchaseGraph",_childNode.NamespaceURI]["periodicity",_childNode.NamespaceURI].InnerText;
								
								
								// Codes from preferences and requirements are collected into one
								// ";"-separated string, pretender, which is later resolved to
								// dictionary Oids. A few specific codes also carry percentage or
								// text values that go into separate fields.
								if(_childNode.InnerXml.IndexOf("preferensesRequirement")>0)
								{
									if(_childNode.InnerXml.IndexOf("preferenses")>0)
									{
										// A code is appended only when its text is not already
										// found in the accumulated string, so a code that is
										// listed twice appears once.
										foreach(XmlNode childNode in _childNode["purchaseConditions",_childNode.NamespaceURI]["preferensesRequirement",_childNode.NamespaceURI]["preferenses",_childNode.NamespaceURI].ChildNodes)
										{
											if(pretender.IndexOf(childNode["code",_childNode.NamespaceURI].InnerText)<0)
												pretender+=childNode["code",_childNode.NamespaceURI].InnerText+';';
											
											// The prefValue of the preference with code 8361033
											// goes to request, the one for 8361032 to proc_calc
											// and the one for 8445051 to pretender55; these become
											// proc_uis, proc_invalid and proc_155 on the entry.
											if(childNode["code",_childNode.NamespaceURI].InnerText=="8361033" && childNode.InnerXml.IndexOf("prefValue")>0)
												request=childNode["prefValue",_childNode.NamespaceURI].InnerText;
											if(childNode["code",_childNode.NamespaceURI].InnerText=="8361032" && childNode.InnerXml.IndexOf("prefValue")>0)
												proc_calc=childNode["prefValue",_childNode.NamespaceURI].InnerText;
											if(childNode["code",_childNode.NamespaceURI].InnerText=="8445051" && childNode.InnerXml.IndexOf("prefValue")>0)
												pretender55=childNode["prefValue",_childNode.NamespaceURI].InnerText;
										}
									}
									if(_childNode.InnerXml.IndexOf("requirements")>0)
									{
										// Requirement codes join the same pretender string as the
										// preferences, so both kinds resolve to the same
										// preferenses field of the entry.
										foreach(XmlNode childNode in _childNode["purchaseConditions",_childNode.NamespaceURI]["preferensesRequirement",_childNode.NamespaceURI]["requirements",_childNode.NamespaceURI].ChildNodes)
										{
											if(pretender.IndexOf(childNode["code",_childNode.NamespaceURI].InnerText)<0)
												pretender+=childNode["code",_childNode.NamespaceURI].InnerText+';';
											
											// The content of the requirement with code 8361978
											// becomes the additional-requirements text of this
											// position.
											if(childNode["code",_childNode.NamespaceURI].InnerText=="8361978" && childNode.InnerXml.IndexOf("content")>0)
												dop_treb=childNode["content",_childNode.NamespaceURI].InnerText;
										}
									}
								}
								
								
								
								objs = new List<set_ObjZakupka>();
								
								
								
								
								
								set_Zakupka zakupka=null;
								set_idZak code=null;
								
								// An existing schedule entry is matched by organization, year,
								// site id and full position number, so re-importing the same file
								// updates the entry instead of adding a second one. When it is
								// found, its purchase and code record are reused, and their
								// product lines become candidates for matching.
								set_PlanGrafikZak _planGrafikZak=oUoW.FindObject<set_PlanGrafikZak>(CriteriaOperator.Parse("org==? and fin_god==? and id_site==? and zakupka.code.numberPosSite==?", org, year, idZak, mode));
								if(_planGrafikZak!=null)
								{
									zakupka=_planGrafikZak.zakupka;
									code=zakupka.code;
								}
								
								
								// Each product becomes or updates one set_ObjZakupka line of the
								// purchase, linked to a nomenclature entry that is found or
								// created by name and unit.
								foreach(XmlNode prNode in _childNode["products",_childNode.NamespaceURI].ChildNodes)
								{
									set_Nomenklatura nom =null;
									
									set_Okei okei=null;
									// The OKEI unit is optional. An unknown code also leaves okei
									// null, and the nomenclature is then matched as one with no
									// unit.
									if(prNode.InnerXml.IndexOf("OKEI")>0)
										okei=oUoW.FindObject<set_Okei>(CriteriaOperator.Parse("Kod==?", prNode["OKEI",_childNode.NamespaceURI]["code",_childNode.NamespaceURI].InnerText));
									string par="org==? and name==? and okei==?";
									object[] _params=null;
									// The name is trimmed and two literal escape sequences that
									// remain as text after XML decoding are replaced, so that the
									// same product is not stored under different spellings.
									string name_m=prNode["name",_childNode.NamespaceURI].InnerText.Trim();
									name_m=name_m.Replace("&quot;", "\"");
									name_m=name_m.Replace("&#xB9;", "№");
									// The criteria string is rewritten to suit the unit. Without a
									// unit it becomes "org==? and name==? and IsNullOrEmpty(okei)"
									// with two parameters; with a unit it keeps three placeholders
									// and gets three parameters.
									if(okei==null)
									{
										par=par.Replace("okei==?", "IsNullOrEmpty(okei)");
										_params = new object[]{org, name_m};
									}
									else
									{
										_params = new object[]{org, name_m, okei};
									}
									
									
									nom=oUoW.FindObject<set_Nomenklatura>(CriteriaOperator.Parse(par, _params));
									// An unknown name and unit pair creates a new nomenclature
									// with a fresh g_id and saves it at once, so later products
									// with the same name and unit in this import find and reuse
									// it.
									if(nom==null)
									{
										nom=new set_Nomenklatura(oUoW){g_id=Guid.NewGuid().ToString(),org=org};
										nom.name=name_m;
										
										if(okei!=null)
											
											nom.okei=okei;
										
										nom.Save();
									}
									
									set_Okpd2 _okpd2=null;
									set_Okpd _okpd=null;
									// Each product carries either an OKPD2 or an OKPD code. Only
									// one reference is filled and the other stays null, which
									// matters for the match below that compares both.
									if(prNode.InnerXml.IndexOf("OKPD2")>0)
										_okpd2=oUoW.FindObject<set_Okpd2>(CriteriaOperator.Parse("Kod==?", prNode["OKPD2",_childNode.NamespaceURI]["code",_childNode.NamespaceURI].InnerText));
									else
										_okpd=oUoW.FindObject<set_Okpd>(CriteriaOperator.Parse("Kod==?", prNode["OKPD",_childNode.NamespaceURI]["code",_childNode.NamespaceURI].InnerText));
									
									
									#region set_ObjZakupka
									set_ObjZakupka objZakupka=null;
									bool fl_Add=true;
									// An existing line is reused only when the nomenclature name,
									// both classifier references and sumMax all match. A changed
									// sumMax in the file therefore creates a new line instead of
									// updating the old one.
									if(zakupka!=null)
									{
										foreach(set_ObjZakupka objZak in zakupka.Objects)
										{
											if(objZak.obj.name==nom.name && objZak.okpd2==_okpd2 && objZak.okpd==_okpd && objZak.sumMax==Convert.ToDouble(prNode["sumMax",_childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture))
											{
												objZakupka=objZak;
												fl_Add=false;
												break;
											}
										}
									}
									if(objZakupka == null)
										{
											// A new line gets its date, a fresh g_id, the
											// nomenclature and the classifier reference, looked up
											// again from the product's code.
											objZakupka=new set_ObjZakupka(oUoW){g_id=Guid.NewGuid().ToString(), org=org, date=DateTime.Now};
											objZakupka.obj=nom;
											if(prNode.InnerXml.IndexOf("OKPD2")>0)
												objZakupka.okpd2=oUoW.FindObject<set_Okpd2>(CriteriaOperator.Parse("Kod==?", prNode["OKPD2",_childNode.NamespaceURI]["code",_childNode.NamespaceURI].InnerText));
											else
												objZakupka.okpd=oUoW.FindObject<set_Okpd>(CriteriaOperator.Parse("Kod==?", prNode["OKPD",_childNode.NamespaceURI]["code",_childNode.NamespaceURI].InnerText));
										}
									// The fields from here on are overwritten on both reused and
									// new lines; minRequirement and sumMax are required.
									objZakupka.minTreb=prNode["minRequirement",_childNode.NamespaceURI].InnerText;
									objZakupka.sumMax=Convert.ToDouble(prNode["sumMax",_childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
									
									// Convert.ToBoolean accepts "true" or "false" in any case; any
									// other text, such as "1", throws FormatException.
									objZakupka.quantityUndefined=Convert.ToBoolean(prNode["quantityUndefined",_childNode.NamespaceURI].InnerText);
									// With a defined quantity, quantity is required, the
									// current-year quantity is optional and is mirrored into
									// col_tek (0 when absent), and price is optional (0 when
									// absent). With an undefined quantity, both quantities become
									// 0 and price is required.
									if(!objZakupka.quantityUndefined)
									{
										objZakupka.quantity=Convert.ToDouble(prNode["quantity",_childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
										objZakupka.col_tek=0;
										if(prNode.InnerXml.IndexOf("quantityCurrentYear")>0)
										{
											objZakupka.quantityCurrentYear=Convert.ToDouble(prNode["quantityCurrentYear",_childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
											objZakupka.col_tek=objZakupka.quantityCurrentYear;
										}
										objZakupka.price=0;
										if(prNode.InnerXml.IndexOf("price")>0)
											objZakupka.price=Convert.ToDouble(prNode["price",_childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
									}
									else
									{
										objZakupka.quantity=0;
										objZakupka.quantityCurrentYear=0;
										objZakupka.price=Convert.ToDouble(prNode["price",_childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
									}
									// Every imported line is flagged with fl_zak and saved before
									// it is attached to its purchase.
									objZakupka.fl_zak=true;
									objZakupka.Save();
									
									// Only new lines go into objs. A matched line is already in
									// zakupka.Objects, so adding it again would duplicate it.
									if(fl_Add)
										objs.Add(objZakupka);
									#endregion
								}
								
								// When no schedule entry exists, an entry, a purchase and a code
								// record are created and linked both ways: the entry points to the
								// purchase, the purchase back to the entry, and the purchase to
								// the code record.
								if(_planGrafikZak == null)
								{
									_planGrafikZak=new set_PlanGrafikZak(oUoW){g_id=Guid.NewGuid().ToString(),org=org,date=DateTime.Now};
									zakupka=new set_Zakupka(oUoW){g_id=Guid.NewGuid().ToString(),org=org,date=DateTime.Now};
									code=new set_idZak(oUoW){g_id=Guid.NewGuid().ToString(),org=org};
									
									_planGrafikZak.zakupka=zakupka;
									zakupka.planGrafikZak=_planGrafikZak;
									zakupka.fl_planGrafikZak=true;
									zakupka.code=code;
								}
								
								
								#region StatusDoc (1)
								// With a controlling user present, one "in development" status
								// document is created per organization and year for the schedule
								// type. Later positions find it and do not add another.
								if(fl_Control_User)
								{
									if(oUoW.FindObject<set_StatusDoc>(CriteriaOperator.Parse("type_doc==? and god==? and org==?", "План-график", Convert.ToInt32(year), org))==null)
									{
										set_StatusDoc statusDoc=new set_StatusDoc(oUoW){g_id=Guid.NewGuid().ToString(),god=Convert.ToInt32(year), status="В разработке",date_update=DateTime.Now,comment="" ,org=org, type_doc="План-график",user=SOLRILIAGlobal.oXpo.GetUserBySession(oUoW),fl_last=true};
										statusDoc.Save();
									}
								}
								#endregion
								
								#region Hand Edit
								// The header fields are copied onto every entry, whether new or
								// matched, so a re-import replaces the site id, plan number, year,
								// description and change number.
								_planGrafikZak.id_site=idZak;
								_planGrafikZak.num_site=planNumber;
								
								_planGrafikZak.fin_god=year;
								zakupka.fin_god=year;

								
								_planGrafikZak.description=descr;
								_planGrafikZak.num_izm=version;
								
								// The confirmation date record is created once per organization
								// and year, with the lower-case document type string used in the
								// lookup. An existing record keeps its date even if the file
								// carries a different one.
								set_confirmDate dateConf=oUoW.FindObject<set_confirmDate>(CriteriaOperator.Parse("org==? and type_doc==? and year==?", org, "план-график", year));
								if(dateConf==null)
								{
									dateConf=new set_confirmDate(oUoW){g_id=Guid.NewGuid().ToString(), org=org, date=confirmDate, year=year, type_doc="план-график", dateCreate=DateTime.Now, user=SOLRILIAGlobal.oXpo.GetUserBySession(oUoW)};
									dateConf.Save();
								}
								
								_planGrafikZak.sroki=stages; 
								set_PeriodZak _period=null;
								// Candidate periods are the organization's own ones plus those
								// with no organization, loaded once per position.
								XPCollection<set_PeriodZak> periodics=new XPCollection<set_PeriodZak>(oUoW, CriteriaOperator.Parse("Org==? or IsNullOrEmpty(Org)", org), null);
								foreach(set_PeriodZak per in periodics)
								{
									// Names are compared after trimming and upper-casing, so
									// "monthly " and "Monthly" match the same record. The first
									// match in collection order wins.
									if(per.name.Trim().ToUpper()==periodic.Trim().ToUpper())
									{
										_period=per;
										break;
									}
								}
								// An unmatched periodicity creates an organization-owned period
								// named by the trimmed text, which later positions with the same
								// text then reuse.
								if(_period==null)
								{
									_period=new set_PeriodZak(oUoW){g_id=Guid.NewGuid().ToString(),name=periodic.Trim(),Org=org,id_site=""};
									_period.Save();
								}
								_planGrafikZak.period=_period; 
								
								
								// The execution term is split on ";" into month and year. For
								// "3;2017" the year field becomes "2017" and the switch sets the
								// month field to the Russian name of the third month.
								if(contractExecutionTerm!=string.Empty)
								{
									string[] buf=contractExecutionTerm.Split(new char[]{';'},StringSplitOptions.RemoveEmptyEntries);
									
									_planGrafikZak.srok_isp_kont_god=buf[1];
									
									// Only "1" to "12" are mapped. Any other month text, such as
									// "03", leaves the month field as it was.
									switch(buf[0])
									{
										case "1":
											_planGrafikZak.srok_isp_kont_mes="Январь";
											break;
										case "2":
											_planGrafikZak.srok_isp_kont_mes="Февраль";
											break;
										case "3":
											_planGrafikZak.srok_isp_kont_mes="Март";
											break;
										case "4":
											_planGrafikZak.srok_isp_kont_mes="Апрель";
											break;
										case "5":
											_planGrafikZak.srok_isp_kont_mes="Май";
											break;
										case "6":
											_planGrafikZak.srok_isp_kont_mes="Июнь";
											break;
										case "7":
											_planGrafikZak.srok_isp_kont_mes="Июль";
											break;
										case "8":
											_planGrafikZak.srok_isp_kont_mes="Август";
											break;
										case "9":
											_planGrafikZak.srok_isp_kont_mes="Сентябрь";
											break;
										case "10":
											_planGrafikZak.srok_isp_kont_mes="Октябрь";
											break;
										case "11":
											_planGrafikZak.srok_isp_kont_mes="Ноябрь";
											break;
										case "12":
											_planGrafikZak.srok_isp_kont_mes="Декабрь";
											break;
									}
									
									
								}
								else
								{
									_planGrafikZak.srok_isp_kont_god="";
									_planGrafikZak.srok_isp_kont_mes="";
								}
								
								
								
								// The placing term is handled the same way and fills the
								// start-of-purchase year and month fields.
								if(purchasePlacingTerm!=string.Empty)
								{
									string[] buf=purchasePlacingTerm.Split(new char[]{';'},StringSplitOptions.RemoveEmptyEntries);
									
									_planGrafikZak.srok_nach_zak_god=buf[1];
									
									switch(buf[0])
									{
										case "1":
											_planGrafikZak.srok_nach_zak_mes="Январь";
											break;
										case "2":
											_planGrafikZak.srok_nach_zak_mes="Февраль";
											break;
										case "3":
											_planGrafikZak.srok_nach_zak_mes="Март";
											break;
										case "4":
											_planGrafikZak.srok_nach_zak_mes="Апрель";
											break;
										case "5":
											_planGrafikZak.srok_nach_zak_mes="Май";
											break;
										case "6":
											_planGrafikZak.srok_nach_zak_mes="Июнь";
											break;
										case "7":
											_planGrafikZak.srok_nach_zak_mes="Июль";
											break;
										case "8":
											_planGrafikZak.srok_nach_zak_mes="Август";
											break;
										case "9":
											_planGrafikZak.srok_nach_zak_mes="Сентябрь";
											break;
										case "10":
											_planGrafikZak.srok_nach_zak_mes="Октябрь";
											break;
										case "11":
											_planGrafikZak.srok_nach_zak_mes="Ноябрь";
											break;
										case "12":
											_planGrafikZak.srok_nach_zak_mes="Декабрь";
											break;
									}
									
									
								}
								else
								{
									_planGrafikZak.srok_nach_zak_god="";
									_planGrafikZak.srok_nach_zak_mes="";
								}
								
								
								// The preference field is cleared and rebuilt from the collected
								// codes, so preferences dropped from the file disappear from the
								// entry.
								_planGrafikZak.preferenses="";
								if(pretender != "")
								{
									foreach(string cod in pretender.Split(new string[]{";"},StringSplitOptions.RemoveEmptyEntries))
									{
										set_Preferenses prefer=null;
										// Each code must be numeric because it is converted to int
										// for the id_site lookup. Unknown codes are skipped, and
										// found ones are appended as "Oid;".
										prefer=oUoW.FindObject<set_Preferenses>(CriteriaOperator.Parse("id_site==?", Convert.ToInt32(cod)));
										if(prefer!=null)
										{
											_planGrafikZak.preferenses+=prefer.Oid.ToString()+';';
										}
									}
									
									// The three percentages and the requirement text are written
									// only when at least one code was collected; with no codes,
									// these fields keep whatever the entry already held.
									if(	proc_calc!="")
										_planGrafikZak.proc_invalid=Convert.ToDouble(proc_calc, CultureInfo.InvariantCulture);
									else
										_planGrafikZak.proc_invalid=0;
									if(	request!="")
										_planGrafikZak.proc_uis=Convert.ToDouble(request, CultureInfo.InvariantCulture);
									else
										_planGrafikZak.proc_uis=0;
									if(	pretender55!="")
										_planGrafikZak.proc_155=Convert.ToDouble(pretender55, CultureInfo.InvariantCulture);
									else
										_planGrafikZak.proc_155=0;
									
									_planGrafikZak.dop_treb=dop_treb;
								}
								_planGrafikZak.max_price=cost;
								
								
								zakupka.name=name;
								
								
								// Only the OKVED kind read from the file is looked up; the other
								// reference is set to null, so a switch from OKVED to OKVED2 also
								// clears the old link.
								code.okved2=okved2!=string.Empty ? oUoW.FindObject<set_Okved2>(CriteriaOperator.Parse("Kod==?", okved2)) : null;
								
								code.okved=okved!=string.Empty ? oUoW.FindObject<set_Okved>(CriteriaOperator.Parse("Kod==?", okved)) : null;
								
								_planGrafikZak.legalActRequisites=legalActRequisites;
								
								// The purchase type is looked up by the placing-way code and
								// becomes null when the code is unknown.
								zakupka.type=oUoW.FindObject<set_TypeZakupka>(CriteriaOperator.Parse("code==?", typePurchase));
								
								if(obosn!="")
								{
									// The reason lookup adds the pg condition, so only reasons
									// flagged for schedules are matched; the file comment goes to
									// obosnovanie_izm.
									_planGrafikZak.obosnovanie_spr=oUoW.FindObject<set_ObosnovanieIzm>(CriteriaOperator.Parse("code==? and pg", obosn));
									_planGrafikZak.obosnovanie_izm=commentary;
								}
								
								#endregion
								
								// New lines are attached to the purchase here, after the code
								// record exists, because the loop also writes the purchase-level
								// classifier into zakupka.code.
								foreach(set_ObjZakupka objZak in objs)
								{
									zakupka.Objects.Add(objZak);
									if(Convert.ToInt32(year)>=2016)
									{
										if(zakupka.code.okpd2==null && objZak.okpd2!=null)
										{
											if(objZak.okpd2.Kod.Length>5)
												zakupka.code.okpd2=oUoW.FindObject<set_Okpd2>(CriteriaOperator.Parse("Kod==?", objZak.okpd2.Kod.Substring(0,5)));
											else
												zakupka.code.okpd2=objZak.okpd2;
										}
									}
									else
									{
										if(zakupka.code.okpd==null && objZak.okpd!=null)
										{
											if(objZak.okpd.Kod.Length>5)
												zakupka.code.okpd=oUoW.FindObject<set_Okpd>(CriteriaOperator.Parse("Kod==?", objZak.okpd.Kod.Substring(0,5)));
											else
												zakupka.code.okpd=objZak.okpd;
										}
									}
								}
								
								// The order number from the file is padded to four digits.
								// Otherwise three characters at offset 24 of the position number
								// are parsed; "007" gives 7 and then "0007". That fallback needs
								// the position number to be at least 27 characters long.
								if(code0_numberPos!="")
									code.number_zak=code0_numberPos.PadLeft(4,'0');
								else
									code.number_zak=Convert.ToInt32(mode.Substring(24,3)).ToString().PadLeft(4,'0');
								code.numberPosSite=mode;
								// numberPG takes the same three characters when the position
								// number is longer than 24 characters; otherwise it takes the
								// whole position number. numberPZ is fixed at "0000" for schedule
								// entries.
								if(mode.Length>24)
									code.numberPG=mode.Substring(24,3);
								else
									code.numberPG=mode;
								code.numberPZ="0000";
								// A KBK2016 code takes priority over kvr and is split as 3, 4, 10
								// and 3 characters at offsets 0, 3, 7 and 17, so it must be at
								// least 20 characters long. Each part is looked up by Kod and
								// created on first use with fl_imp set.
								if(kbk!=string.Empty)
								{
									set_GRBS grbs=oUoW.FindObject<set_GRBS>(CriteriaOperator.Parse("Kod==?", kbk.Substring(0,3)));
									if(grbs==null)
									{
										grbs=new set_GRBS(oUoW){g_id=Guid.NewGuid().ToString(), Kod=kbk.Substring(0,3),fl_imp=true,ImageIndex=3, begin_date=DateTime.MinValue, end_date=DateTime.MaxValue};
										grbs.Save();
									}
									code.grbs=grbs;
									
									set_FKR fkr=oUoW.FindObject<set_FKR>(CriteriaOperator.Parse("Kod==?", kbk.Substring(3,4)));
									if(fkr==null)
									{
										fkr=new set_FKR(oUoW){g_id=Guid.NewGuid().ToString(), Kod=kbk.Substring(3,4),fl_imp=true,ImageIndex=3, begin_date=DateTime.MinValue, end_date=DateTime.MaxValue};
										fkr.Save();
									}
									code.razd=fkr;
									
									// The ten-character target article code created from a KBK2016
									// code starts its validity on 2016-01-01; the other parts are
									// created without date limits.
									set_KCSR csr= oUoW.FindObject<set_KCSR>(CriteriaOperator.Parse("Kod==?", kbk.Substring(7,10)));
									if(csr==null)
									{
										csr=new set_KCSR(oUoW){g_id=Guid.NewGuid().ToString(), Kod=kbk.Substring(7,10),fl_imp=true,ImageIndex=3, begin_date=new DateTime(2016, 1, 1), end_date=DateTime.MaxValue};
										csr.Save();
									}
									code.csr=csr;
									
									set_KVR vr=oUoW.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==?", kbk.Substring(17,3)));
									if(vr==null)
									{
										vr=new set_KVR(oUoW){g_id=Guid.NewGuid().ToString(), Kod=kbk.Substring(17,3),fl_imp=true,ImageIndex=3, begin_date=DateTime.MinValue, end_date=DateTime.MaxValue};
										vr.Save();
									}
									code.vr=vr;
									
									// The combination of the four parts is stored as one
									// set_KodRas, valid from 2016-01-01 when it is created. It is
									// not linked to the code record here, and the code record
									// keeps the four parts individually.
									set_KodRas kbk_1=oUoW.FindObject<set_KodRas>(CriteriaOperator.Parse("ved==? and rasd==? and csr==? and vid==?", grbs, fkr, csr, vr));
									if(kbk_1 == null)
									{
										kbk_1=new set_KodRas(oUoW){g_id=Guid.NewGuid().ToString(),begin_date=new DateTime(2016, 1, 1),end_date=DateTime.MaxValue,fl_imp=true,ImageIndex=3,ved=grbs,rasd=fkr,csr=csr,vid=vr};
										kbk_1.Save();
									}
									// The four plan-year amounts are cleared before they are
									// refilled, so years dropped from the file do not keep old
									// values.
									_planGrafikZak.pl_fin_god=0;
									_planGrafikZak.pl_1god=0;
									_planGrafikZak.pl_2god=0;
									_planGrafikZak.pl_posled=0;
									// Each "year;amount" entry is placed by its distance from the
									// schedule year. With year 2017 and entries 2017;100, 2018;50,
									// 2020;10 and 2021;5, the result is pl_fin_god 100, pl_1god
									// 50, pl_2god 0 and pl_posled 15. Without yearly entries, the
									// single amount becomes the current-year value.
									if(kbks!=null && kbks.Count!=0)
									{
										foreach(string str in kbks)
										{
											string[] _buf=str.Split(new Char[]{';'},StringSplitOptions.RemoveEmptyEntries);
											if(_buf[0]==year)
												_planGrafikZak.pl_fin_god=Convert.ToDouble(_buf[1], CultureInfo.InvariantCulture);
											if(_buf[0]==(Convert.ToInt32(year)+1).ToString())
												_planGrafikZak.pl_1god=Convert.ToDouble(_buf[1], CultureInfo.InvariantCulture);
											if(_buf[0]==(Convert.ToInt32(year)+2).ToString())
												_planGrafikZak.pl_2god=Convert.ToDouble(_buf[1], CultureInfo.InvariantCulture);
											if(Convert.ToInt32(_buf[0])-Convert.ToInt32(year)>2)
												_planGrafikZak.pl_posled+=Convert.ToDouble(_buf[1], CultureInfo.InvariantCulture);
										}
									}
									else
										_planGrafikZak.pl_fin_god=amount_kbk;
								}
								else if(kvr!=string.Empty)
								{
									set_GRBS grbs=oUoW.FindObject<set_GRBS>(CriteriaOperator.Parse("Kod==?", kvr.Substring(0,3)));
									if(grbs==null)
									{
										grbs=new set_GRBS(oUoW){g_id=Guid.NewGuid().ToString(), Kod=kvr.Substring(0,3),fl_imp=true,ImageIndex=3,begin_date=DateTime.MinValue,end_date=DateTime.MaxValue};
										grbs.Save();
									}
									code.grbs=grbs;
									
									set_FKR fkr=oUoW.FindObject<set_FKR>(CriteriaOperator.Parse("Kod==?", kvr.Substring(3,4)));
									if(fkr==null)
									{
										fkr=new set_FKR(oUoW){g_id=Guid.NewGuid().ToString(), Kod=kvr.Substring(3,4),fl_imp=true,ImageIndex=3, begin_date=DateTime.MinValue, end_date=DateTime.MaxValue};
										fkr.Save();
									}
									code.razd=fkr;
									
									// The seven-character target article code created here is
									// valid only up to 2015-12-31, while the one created in the
									// KBK2016 branch starts in 2016; the two code lengths keep the
									// periods apart.
									set_KCSR csr=oUoW.FindObject<set_KCSR>(CriteriaOperator.Parse("Kod==?", kvr.Substring(7,7)));
									if(csr==null)
									{
										csr=new set_KCSR(oUoW){g_id=Guid.NewGuid().ToString(), Kod=kvr.Substring(7,7),fl_imp=true,ImageIndex=3, begin_date=DateTime.MinValue, end_date=new DateTime(2015, 12, 31)};
										csr.Save();
									}
									code.csr=csr;
									
									set_KVR vr=oUoW.FindObject<set_KVR>(CriteriaOperator.Parse("Kod==?", kvr.Substring(14,3)));
									if(vr==null)
									{
										vr=new set_KVR(oUoW){g_id=Guid.NewGuid().ToString(), Kod=kvr.Substring(14,3),fl_imp=true,ImageIndex=3, begin_date=DateTime.MinValue, end_date=DateTime.MaxValue};
										vr.Save();
									}
									code.vr=vr;
									
									set_KOSGU kosgu=oUoW.FindObject<set_KOSGU>(CriteriaOperator.Parse("Kod==?", kvr.Substring(17,3)));
									if(kosgu==null)
									{
										kosgu=new set_KOSGU(oUoW){g_id=Guid.NewGuid().ToString(), Kod=kvr.Substring(17,3),fl_imp=true,ImageIndex=3, begin_date=DateTime.MinValue, end_date=DateTime.MaxValue};
										kosgu.Save();
									}
									code.kosgu=kosgu;
									
									// The five-part combination, including KOSGU, is stored as a
									// set_KodRas valid up to 2015-12-31 when it is created.
									set_KodRas kbk_1=oUoW.FindObject<set_KodRas>(CriteriaOperator.Parse("ved==? and rasd==? and csr==? and vid==? and kosgu==?", grbs, fkr, csr, vr, kosgu));
									if(kbk_1 == null)
									{
										kbk_1=new set_KodRas(oUoW){g_id=Guid.NewGuid().ToString(),begin_date=DateTime.MinValue,end_date=new DateTime(2015, 12, 31),fl_imp=true,ImageIndex=3,ved=grbs,rasd=fkr,csr=csr,vid=vr,kosgu=kosgu};
										kbk_1.Save();
									}
									// The plan-year distribution works as in the KBK2016 branch
									// but reads kvrs and amount_kvr. When neither kbk nor kvr is
									// set, the amounts stay as they were.
									_planGrafikZak.pl_fin_god=0;
									_planGrafikZak.pl_1god=0;
									_planGrafikZak.pl_2god=0;
									_planGrafikZak.pl_posled=0;
									if(kvrs!=null && kvrs.Count!=0)
									{
										foreach(string str in kvrs)
										{
											string[] _buf=str.Split(new Char[]{';'},StringSplitOptions.RemoveEmptyEntries);
											if(_buf[0]==year)
												_planGrafikZak.pl_fin_god=Convert.ToDouble(_buf[1], CultureInfo.InvariantCulture);
											if(_buf[0]==(Convert.ToInt32(year)+1).ToString())
												_planGrafikZak.pl_1god=Convert.ToDouble(_buf[1], CultureInfo.InvariantCulture);
											if(_buf[0]==(Convert.ToInt32(year)+2).ToString())
												_planGrafikZak.pl_2god=Convert.ToDouble(_buf[1], CultureInfo.InvariantCulture);
											if(Convert.ToInt32(_buf[0])-Convert.ToInt32(year)>2)
												_planGrafikZak.pl_posled+=Convert.ToDouble(_buf[1], CultureInfo.InvariantCulture);
										}
									}
									else
										_planGrafikZak.pl_fin_god=amount_kvr;
								}
								
								// The code record, the purchase and the entry are saved together
								// once all references have been assigned.
								code.Save();
								zakupka.Save();
								_planGrafikZak.Save();
								
								
								
								
								// Next year's plan is seeded from this position only if the user
								// agreed earlier. The purchase's lines are grouped by the first
								// five characters of their classifier code, and one next-year
								// purchase is found or created per group.
								if(fl_NewPlan)
								{
									#region new planZak
									// fl_okpd2 switches to false at the first line with an OKPD
									// reference and stays false, so the rest of the lines and the
									// whole plan lookup use OKPD. A code shorter than five
									// characters is used as it is, and each prefix enters the list
									// only once.
									List<string> codes=new List<string>();
									bool fl_okpd2=true;
									foreach(set_ObjZakupka objZak in zakupka.Objects)
									{
										if(objZak.okpd!=null)
											fl_okpd2=false;
										if(fl_okpd2)
										{
											string code_Dob="";
											if(objZak.okpd2.Kod.Length<5)
												code_Dob=objZak.okpd2.Kod;
											else
												code_Dob=objZak.okpd2.Kod.Substring(0,5);
											if(codes.IndexOf(code_Dob)<0)
												codes.Add(code_Dob);
										}
										else
										{
											string code_Dob="";
											if(objZak.okpd.Kod.Length<5)
												code_Dob=objZak.okpd.Kod;
											else
												code_Dob=objZak.okpd.Kod.Substring(0,5);
											if(codes.IndexOf(code_Dob)<0)
												codes.Add(code_Dob);
										}
									}
									foreach(string code1 in codes)
									{
										set_Zakupka _zakupka=null;
										set_idZak _code=null;
										set_PlanZak _planZak=null;
										
										// An existing next-year purchase is matched by
										// organization, next year and the classifier code of its
										// code record. For example, prefix "26.20" with year 2017
										// searches fin_god "2018".
										if(fl_okpd2)
											_zakupka=oUoW.FindObject<set_Zakupka>(CriteriaOperator.Parse("org==? and fin_god==? and code.okpd2.Kod==?", org, (Convert.ToInt32(year)+1).ToString(), code1));
										else
											_zakupka=oUoW.FindObject<set_Zakupka>(CriteriaOperator.Parse("org==? and fin_god==? and code.okpd.Kod==?", org, (Convert.ToInt32(year)+1).ToString(), code1));
										
										// No matching purchase: a new plan, purchase and code
										// record are built for the prefix, and numberZak advances
										// afterwards.
										if(_zakupka==null)
										{
											_planZak=new set_PlanZak(oUoW){g_id=Guid.NewGuid().ToString(),org=org,date=DateTime.Now};
											
											#region StatusDoc (1)
											if(fl_Control_User)
											{
												// With a controlling user present, one "in
												// development" status document is created for the
												// next year's plan, keyed by that year and
												// organization.
												if(oUoW.FindObject<set_StatusDoc>(CriteriaOperator.Parse("type_doc==? and god==? and org==?", "План закупок", Convert.ToInt32(_planGrafikZak.fin_god)+1, org))==null)
												{
													set_StatusDoc statusDoc=new set_StatusDoc(oUoW){g_id=Guid.NewGuid().ToString(),god=Convert.ToInt32(_planGrafikZak.fin_god)+1, status="В разработке",date_update=DateTime.Now,comment="" ,org=org, type_doc="План закупок",user=SOLRILIAGlobal.oXpo.GetUserBySession(oUoW),fl_last=true};
													statusDoc.Save();
												}
											}
											#endregion
											
											#region Hend Edit
											// The plan copies the stages and period from the
											// schedule entry and starts with change number 0, zero
											// financing totals and empty texts. pl_god_razm is the
											// next year as an integer.
											_planZak.sroki=_planGrafikZak.sroki;
											_planZak.period=_planGrafikZak.period;
											_planZak.num_izm=0;
											_planZak.fin_god=(Convert.ToInt32(_planGrafikZak.fin_god)+1).ToString();
											_planZak.fin_obes_1god=0;
											_planZak.fin_obes_2god=0;
											_planZak.fin_obes_posled=0;
											_planZak.fin_obes_tek=0;
											_planZak.fl_dop_info=false;
											_planZak.fl_ob_obs=false;
											_planZak.merop="";
											_planZak.obosnovanie_izm="";
											_planZak.pl_god_razm=Convert.ToInt32(_planZak.fin_god);
											_planZak.rez_merop="";
											
											
											
											_zakupka=new set_Zakupka(oUoW){g_id=Guid.NewGuid().ToString(),org=org,date=DateTime.Now};
											_code=new set_idZak(oUoW){g_id=Guid.NewGuid().ToString(),org=org};
											
											_zakupka.code=_code;
											
											_planZak.zakupka=_zakupka;
											_zakupka.fl_planZak=true;
											_zakupka.planZak=_planZak;
											_zakupka.type=zakupka.type;
											_zakupka.fin_god=_planZak.fin_god;
											
											
											_code.okved2=code.okved2;
											_code.okved=code.okved;
											// The new code record takes numberZak padded to four
											// digits as both plan and order number, "000" as
											// schedule number, and copies the OKVED and budget
											// parts from the schedule's code record.
											_code.numberPZ=numberZak.ToString().PadLeft(4,'0');
											_code.numberPG="000";
											_code.number_zak=numberZak.ToString().PadLeft(4,'0');
											_code.grbs=code.grbs;
											_code.razd=code.razd;
											_code.csr=code.csr;
											_code.vr=code.vr;
											_code.kosgu=code.kosgu;
											// The classifier is looked up by the five-character
											// prefix, and the purchase name is taken from it. If
											// the prefix is not in the dictionary, the reference
											// is null and reading Name throws.
											if(fl_okpd2)
											{
												_code.okpd2=oUoW.FindObject<set_Okpd2>(CriteriaOperator.Parse("Kod==?", code1));
												_zakupka.name=_code.okpd2.Name;
											}
											else
											{
												_code.okpd=oUoW.FindObject<set_Okpd>(CriteriaOperator.Parse("Kod==?", code1));
												_zakupka.name=_code.okpd.Name;
											}
											#endregion
											
											#region Obj
											// Lines whose code starts with the prefix are copied
											// to the new purchase, shifted by one year. With
											// col_1god 10, col_2god 5 and col_posled 2, the copy
											// gets col_tek 10, col_1god 5 and col_2god 2, and its
											// current-year quantity equals its new col_tek.
											foreach(set_ObjZakupka objZak in zakupka.Objects)
											{
												bool fl_add=false;
												if(fl_okpd2)
												{
													if(objZak.okpd2.Kod.IndexOf(code1)==0)
														fl_add=true;
												}
												else
												{
													if(objZak.okpd.Kod.IndexOf(code1)==0)
														fl_add=true;
												}
												if(fl_add)
												{
													set_ObjZakupka _objZak=new set_ObjZakupka(oUoW){g_id=Guid.NewGuid().ToString(), org=org,date=DateTime.Now};
													
													_objZak.fl_zak=true;
													_objZak.col_tek=objZak.col_1god;
													_objZak.col_1god=objZak.col_2god;
													_objZak.col_2god=objZak.col_posled;
													_objZak.minTreb=objZak.minTreb;
													_objZak.obj=objZak.obj;
													_objZak.quantityUndefined=objZak.quantityUndefined;
													_objZak.sumMax=objZak.sumMax;
													_objZak.price=objZak.price;
													
													_objZak.quantityCurrentYear=_objZak.col_tek;
													
													_objZak.okpd2=objZak.okpd2;
													_objZak.okpd=objZak.okpd;
													_objZak.Save();
													
													_zakupka.Objects.Add(_objZak);
													
												}
											}
											#endregion
											// Saving the purchase, code record and plan finishes
											// the group. numberZak then advances, so the next new
											// group gets the next number.
											_zakupka.Save();
											_code.Save();
											_planZak.Save();
											
											numberZak++;
										}
										else
										{
											// An existing next-year purchase without a plan gets
											// one with the same defaults, linked both ways and
											// saved. A purchase that already has a plan is left as
											// it is, and only its lines are merged below.
											if(_zakupka.planZak==null)
											{
												#region Hend Edit
												_planZak=new set_PlanZak(oUoW){g_id=Guid.NewGuid().ToString(),org=org,date=DateTime.Now};
												_planZak.sroki=_planGrafikZak.sroki;
												_planZak.period=_planGrafikZak.period;
												_planZak.num_izm=0;
												_planZak.fin_god=(Convert.ToInt32(_planGrafikZak.fin_god)+1).ToString();
												_planZak.fin_obes_1god=0;
												_planZak.fin_obes_2god=0;
												_planZak.fin_obes_posled=0;
												_planZak.fin_obes_tek=0;
												_planZak.fl_dop_info=false;
												_planZak.fl_ob_obs=false;
												_planZak.merop="";
												_planZak.obosnovanie_izm="";
												_planZak.pl_god_razm=Convert.ToInt32(_planZak.fin_god);
												_planZak.rez_merop="";
												
												_planZak.zakupka=_zakupka;
												_zakupka.fl_planZak=true;
												_zakupka.planZak=_planZak;
												
												_planZak.Save();
												
												#endregion
											}
											
											#region Obj
											// Lines whose code starts with the prefix are merged
											// into the existing purchase: a line with the same
											// nomenclature and the same classifier reference adds
											// its amounts, and any other line is copied as a new
											// one.
											foreach(set_ObjZakupka objZak in zakupka.Objects)
											{
												bool fl_add=false;
												if(fl_okpd2)
												{
													if(objZak.okpd2.Kod.IndexOf(code1)==0)
														fl_add=true;
												}
												else
												{
													if(objZak.okpd.Kod.IndexOf(code1)==0)
														fl_add=true;
												}
												if(fl_add)
												{
													bool fl_Add_1=true;
													foreach(set_ObjZakupka _objZak in _zakupka.Objects)
													{
														if(_objZak.obj==objZak.obj)
														{
															if(fl_okpd2 && _objZak.okpd2==objZak.okpd2 || (!fl_okpd2 && _objZak.okpd==objZak.okpd))
															{
																fl_Add_1=false;
																// A match adds the amounts shifted by one year. If
																// the existing line has sumMax 100 and col_tek 4, a
																// source with sumMax 50 and col_1god 3 gives 150 and
																// 7. Re-importing the same file adds the amounts
																// again.
																_objZak.sumMax+=objZak.sumMax;
																_objZak.quantityCurrentYear+=objZak.col_1god;
																_objZak.col_tek+=objZak.col_1god;
																_objZak.col_1god+=objZak.col_2god;
																_objZak.col_2god+=objZak.col_posled;
																_objZak.Save();
															}
														}
													}
													
													
													
													// With no matching line, a shifted copy is created
													// as in the new-purchase case and added to the
													// purchase, which is saved straight away.
													if(fl_Add_1)
													{
														set_ObjZakupka _objZak=new set_ObjZakupka(oUoW){g_id=Guid.NewGuid().ToString(), org=org,date=DateTime.Now};
														
														_objZak.fl_zak=true;
														_objZak.col_tek=objZak.col_1god;
														_objZak.col_1god=objZak.col_2god;
														_objZak.col_2god=objZak.col_posled;
														_objZak.minTreb=objZak.minTreb;
														_objZak.obj=objZak.obj;
														_objZak.quantityUndefined=objZak.quantityUndefined;
														_objZak.sumMax=objZak.sumMax;
														_objZak.price=objZak.price;
														
														_objZak.quantityCurrentYear=_objZak.col_tek;
														
														_objZak.okpd2=objZak.okpd2;
														_objZak.okpd=objZak.okpd;
														_objZak.Save();
														
														_zakupka.Objects.Add(_objZak);
														
														_zakupka.Save();
													}
												}
											}
											#endregion
										}
									}
									#endregion
								}
								// The progress update is queued to the form's thread before
								// countPos advances, so the first position reports 0.
								this.BeginInvoke((MethodInvoker)delegate() {progBar_Main.Position=countPos;});
								countPos++;
							}
							}
							// Final positions carry the amounts for single-supplier categories and
							// the summary totals. They are stored as set_FinancesPG records keyed
							// by organization, year and category name, and by budget code where
							// there is one.
							if(_childList[1]!=null)
							{
								foreach(XmlNode _childNode in _childList[1])
								{
									XmlNodeList childList;
									
									// Each child is dispatched by its element name. Names not
									// listed are ignored, and every section that applies is
									// handled independently.
									switch(_childNode.LocalName)
									{
										// Medicine purchases: the amounts are read only when the
										// section contains an amount, and then per classification
										// kind: KBK, KVR and KOSGU are each checked separately, so
										// one section can store records of several kinds.
										case "purchase83":
											if(_childNode.InnerXml.IndexOf("medicine")>0)
											{
												if(_childNode["medicine",_childNode.NamespaceURI].InnerXml.IndexOf("amount")>0)
												{
													if(_childNode["medicine",_childNode.NamespaceURI].InnerXml.IndexOf("KBK")>0)
													{
														// A "2016" anywhere in the section selects the
														// amountKBKs2016 list, whose codes are split as 3,
														// 4, 10 and 3 characters and stored with type_kbk 1.
														if(_childNode["medicine",_childNode.NamespaceURI].InnerXml.IndexOf("2016")>0)
														{
															childList=_childNode["medicine",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKBKs2016",_childNode.NamespaceURI].ChildNodes;
															foreach(XmlNode childNode in childList)
															{
																string kod=childNode["code",childNode.NamespaceURI].InnerText;
																// The four parts go to kodras_return with an empty
																// KOSGU part. Its result is used as the Oid of a
																// set_KodRas, and a result of zero or less means the
																// code is skipped.
																int id_kbk=kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 10), kod.Substring(17, 3), "");
																if(id_kbk>0)
																{
																	// A record is matched on organization, year,
																	// category name (which starts with a space) and the
																	// code's Oid. A match has its amount overwritten, so
																	// re-importing replaces earlier amounts instead of
																	// adding to them.
																	set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Закупка лекарственных препаратов (п.7 ч.2 ст.83)", id_kbk));
																	if(fpg==null)
																	{
																		fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=1, name=" Закупка лекарственных препаратов (п.7 ч.2 ст.83)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																	}
																	fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																	fpg.Save();
																}
															}
														}
														else
														{
															// Older KBK codes are split as 3, 4, 7, 3 and 3
															// characters, including KOSGU, and stored with
															// type_kbk 2.
															childList=_childNode["medicine",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKBKs",_childNode.NamespaceURI].ChildNodes;
															foreach(XmlNode childNode in childList)
															{
																string kod=childNode["code",childNode.NamespaceURI].InnerText;
																int id_kbk=kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 7), kod.Substring(14, 3), kod.Substring(17, 3));
																if(id_kbk>0)
																{
																	set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Закупка лекарственных препаратов (п.7 ч.2 ст.83)", id_kbk));
																	if(fpg==null)
																	{
																		fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=2, name=" Закупка лекарственных препаратов (п.7 ч.2 ст.83)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																	}
																	fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																	fpg.Save();
																}
															}
														}
													}
													
													// A KVR code is passed as the fourth part, with zero
													// strings for the department, section and
													// ten-character target article parts and an empty
													// KOSGU part; the record gets type_kbk 3.
													if(_childNode["medicine",_childNode.NamespaceURI].InnerXml.IndexOf("KVR")>0)
													{
														childList=_childNode["medicine",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKVRs",_childNode.NamespaceURI].ChildNodes;
														foreach(XmlNode childNode in childList)
														{
															string kod=childNode["code",childNode.NamespaceURI].InnerText;
															int id_kbk=kodras_return("000", "0000", "0000000000", kod, "");
															if(id_kbk>0)
															{
																set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Закупка лекарственных препаратов (п.7 ч.2 ст.83)", id_kbk));
																if(fpg==null)
																{
																	fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=3, name=" Закупка лекарственных препаратов (п.7 ч.2 ст.83)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																}
																fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																fpg.Save();
															}
														}
													}
													
													// A KOSGU code is passed as the last part, after a
													// seven-zero target article and a three-zero KVR
													// part; the record gets type_kbk 4.
													if(_childNode["medicine",_childNode.NamespaceURI].InnerXml.IndexOf("KOSGU")>0)
													{
														childList=_childNode["medicine",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKOSGUs",_childNode.NamespaceURI].ChildNodes;
														foreach(XmlNode childNode in childList)
														{
															string kod=childNode["code",childNode.NamespaceURI].InnerText;
															int id_kbk=kodras_return("000", "0000", "0000000", "000", kod);
															if(id_kbk>0)
															{
																set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Закупка лекарственных препаратов (п.7 ч.2 ст.83)", id_kbk));
																if(fpg==null)
																{
																	fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=4, name=" Закупка лекарственных препаратов (п.7 ч.2 ст.83)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																}
																fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																fpg.Save();
															}
														}
													}
												}
											}
											break;
										// This section has the same structure as purchase83 and
										// writes the same category name, so for the same
										// organization, year and code it updates the same
										// set_FinancesPG records.
										case "purchase83st544":
											if(_childNode.InnerXml.IndexOf("medicine")>0)
											{
												if(_childNode["medicine",_childNode.NamespaceURI].InnerXml.IndexOf("amount")>0)
												{
													if(_childNode["medicine",_childNode.NamespaceURI].InnerXml.IndexOf("KBK")>0)
													{
														if(_childNode["medicine",_childNode.NamespaceURI].InnerXml.IndexOf("2016")>0)
														{
															childList=_childNode["medicine",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKBKs2016",_childNode.NamespaceURI].ChildNodes;
															foreach(XmlNode childNode in childList)
															{
																string kod=childNode["code",childNode.NamespaceURI].InnerText;
																int id_kbk=kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 10), kod.Substring(17, 3), "");
																if(id_kbk>0)
																{
																	set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Закупка лекарственных препаратов (п.7 ч.2 ст.83)", id_kbk));
																	if(fpg==null)
																	{
																		fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=1, name=" Закупка лекарственных препаратов (п.7 ч.2 ст.83)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																	}
																	fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																	fpg.Save();
																}
															}
														}
														else
														{
															childList=_childNode["medicine",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKBKs",_childNode.NamespaceURI].ChildNodes;
															foreach(XmlNode childNode in childList)
															{
																string kod=childNode["code",childNode.NamespaceURI].InnerText;
																int id_kbk=kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 7), kod.Substring(14, 3), kod.Substring(17, 3));
																if(id_kbk>0)
																{
																	set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Закупка лекарственных препаратов (п.7 ч.2 ст.83)", id_kbk));
																	if(fpg==null)
																	{
																		fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=2, name=" Закупка лекарственных препаратов (п.7 ч.2 ст.83)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																	}
																	fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																	fpg.Save();
																}
															}
														}
													}
													
													if(_childNode["medicine",_childNode.NamespaceURI].InnerXml.IndexOf("KVR")>0)
													{
														childList=_childNode["medicine",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKVRs",_childNode.NamespaceURI].ChildNodes;
														foreach(XmlNode childNode in childList)
														{
															string kod=childNode["code",childNode.NamespaceURI].InnerText;
															int id_kbk=kodras_return("000", "0000", "0000000000", kod, "");
															if(id_kbk>0)
															{
																set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Закупка лекарственных препаратов (п.7 ч.2 ст.83)", id_kbk));
																if(fpg==null)
																{
																	fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=3, name=" Закупка лекарственных препаратов (п.7 ч.2 ст.83)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																}
																fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																fpg.Save();
															}
														}
													}
													
													if(_childNode["medicine",_childNode.NamespaceURI].InnerXml.IndexOf("KOSGU")>0)
													{
														childList=_childNode["medicine",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKOSGUs",_childNode.NamespaceURI].ChildNodes;
														foreach(XmlNode childNode in childList)
														{
															string kod=childNode["code",childNode.NamespaceURI].InnerText;
															int id_kbk=kodras_return("000", "0000", "0000000", "000", kod);
															if(id_kbk>0)
															{
																set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Закупка лекарственных препаратов (п.7 ч.2 ст.83)", id_kbk));
																if(fpg==null)
																{
																	fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=4, name=" Закупка лекарственных препаратов (п.7 ч.2 ст.83)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																}
																fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																fpg.Save();
															}
														}
													}
												}
											}
											break;
										// A single section holds several independent subsections.
										// Each one is checked for presence and for an amount, and
										// is stored under its own category name with the same KBK,
										// KVR and KOSGU handling as above.
										case "purchase93":
											// Purchases under the first small-amount threshold,
											// stored under their own category name.
											if(_childNode.InnerXml.IndexOf("purchaseAmountLess100")>0)
											{
												if(_childNode["purchaseAmountLess100",_childNode.NamespaceURI].InnerXml.IndexOf("amount")>0)
												{
													if(_childNode["purchaseAmountLess100",_childNode.NamespaceURI].InnerXml.IndexOf("KBK")>0)
													{
														if(_childNode["purchaseAmountLess100",_childNode.NamespaceURI].InnerXml.IndexOf("2016")>0)
														{
															childList=_childNode["purchaseAmountLess100",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKBKs2016",_childNode.NamespaceURI].ChildNodes;
															foreach(XmlNode childNode in childList)
															{
																string kod=childNode["code",childNode.NamespaceURI].InnerText;
																int id_kbk=kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 10), kod.Substring(17, 3), "");
																if(id_kbk>0)
																{
																	set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Закупки до 100 т.р. (п.4 ч.1 ст.93)", id_kbk));
																	if(fpg==null)
																	{
																		fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=1, name=" Закупки до 100 т.р. (п.4 ч.1 ст.93)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																	}
																	fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																	fpg.Save();
																}
															}
														}
														else
														{
															childList=_childNode["purchaseAmountLess100",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKBKs",_childNode.NamespaceURI].ChildNodes;
															foreach(XmlNode childNode in childList)
															{
																string kod=childNode["code",childNode.NamespaceURI].InnerText;
																int id_kbk=kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 7), kod.Substring(14, 3), kod.Substring(17, 3));
																if(id_kbk>0)
																{
																	set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Закупки до 100 т.р. (п.4 ч.1 ст.93)", id_kbk));
																	if(fpg==null)
																	{
																		fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=2, name=" Закупки до 100 т.р. (п.4 ч.1 ст.93)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																	}
																	fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																	fpg.Save();
																}
															}
														}
													}
													
													if(_childNode["purchaseAmountLess100",_childNode.NamespaceURI].InnerXml.IndexOf("KVR")>0)
													{
														childList=_childNode["purchaseAmountLess100",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKVRs",_childNode.NamespaceURI].ChildNodes;
														foreach(XmlNode childNode in childList)
														{
															string kod=childNode["code",childNode.NamespaceURI].InnerText;
															int id_kbk=kodras_return("000", "0000", "0000000000", kod, "");
															if(id_kbk>0)
															{
																set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Закупки до 100 т.р. (п.4 ч.1 ст.93)", id_kbk));
																if(fpg==null)
																{
																	fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=3, name=" Закупки до 100 т.р. (п.4 ч.1 ст.93)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																}
																fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																fpg.Save();
															}
														}
													}
													
													if(_childNode["purchaseAmountLess100",_childNode.NamespaceURI].InnerXml.IndexOf("KOSGU")>0)
													{
														childList=_childNode["purchaseAmountLess100",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKOSGUs",_childNode.NamespaceURI].ChildNodes;
														foreach(XmlNode childNode in childList)
														{
															string kod=childNode["code",childNode.NamespaceURI].InnerText;
															int id_kbk=kodras_return("000", "0000", "0000000", "000", kod);
															if(id_kbk>0)
															{
																set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Закупки до 100 т.р. (п.4 ч.1 ст.93)", id_kbk));
																if(fpg==null)
																{
																	fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=4, name=" Закупки до 100 т.р. (п.4 ч.1 ст.93)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																}
																fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																fpg.Save();
															}
														}
													}
												}
											}
											
											// Purchases under the second threshold, handled the
											// same way under a separate category name.
											if(_childNode.InnerXml.IndexOf("purchaseAmountLess400")>0)
											{
												if(_childNode["purchaseAmountLess400",_childNode.NamespaceURI].InnerXml.IndexOf("amount")>0)
												{
													if(_childNode["purchaseAmountLess400",_childNode.NamespaceURI].InnerXml.IndexOf("KBK")>0)
													{
														if(_childNode["purchaseAmountLess400",_childNode.NamespaceURI].InnerXml.IndexOf("2016")>0)
														{
															childList=_childNode["purchaseAmountLess400",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKBKs2016",_childNode.NamespaceURI].ChildNodes;
															foreach(XmlNode childNode in childList)
															{
																string kod=childNode["code",childNode.NamespaceURI].InnerText;
																int id_kbk=kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 10), kod.Substring(17, 3), "");
																if(id_kbk>0)
																{
																	set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Закупки до 400 т.р. (п.5 ч.1 ст.93)", id_kbk));
																	if(fpg==null)
																	{
																		fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=1, name=" Закупки до 400 т.р. (п.5 ч.1 ст.93)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																	}
																	fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																	fpg.Save();
																}
															}
														}
														else
														{
															childList=_childNode["purchaseAmountLess400",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKBKs",_childNode.NamespaceURI].ChildNodes;
															foreach(XmlNode childNode in childList)
															{
																string kod=childNode["code",childNode.NamespaceURI].InnerText;
																int id_kbk=kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 7), kod.Substring(14, 3), kod.Substring(17, 3));
																if(id_kbk>0)
																{
																	set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Закупки до 400 т.р. (п.5 ч.1 ст.93)", id_kbk));
																	if(fpg==null)
																	{
																		fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=2, name=" Закупки до 400 т.р. (п.5 ч.1 ст.93)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																	}
																	fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																	fpg.Save();
																}
															}
														}
													}
													
													if(_childNode["purchaseAmountLess400",_childNode.NamespaceURI].InnerXml.IndexOf("KVR")>0)
													{
														childList=_childNode["purchaseAmountLess400",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKVRs",_childNode.NamespaceURI].ChildNodes;
														foreach(XmlNode childNode in childList)
														{
															string kod=childNode["code",childNode.NamespaceURI].InnerText;
															int id_kbk=kodras_return("000", "0000", "0000000000", kod, "");
															if(id_kbk>0)
															{
																set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Закупки до 400 т.р. (п.5 ч.1 ст.93)", id_kbk));
																if(fpg==null)
																{
																	fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=3, name=" Закупки до 400 т.р. (п.5 ч.1 ст.93)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																}
																fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																fpg.Save();
															}
														}
													}
													if(_childNode["purchaseAmountLess400",_childNode.NamespaceURI].InnerXml.IndexOf("KOSGU")>0)
													{
														childList=_childNode["purchaseAmountLess400",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKOSGUs",_childNode.NamespaceURI].ChildNodes;
														foreach(XmlNode childNode in childList)
														{
															string kod=childNode["code",childNode.NamespaceURI].InnerText;
															int id_kbk=kodras_return("000", "0000", "0000000", "000", kod);
															if(id_kbk>0)
															{
																set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Закупки до 400 т.р. (п.5 ч.1 ст.93)", id_kbk));
																if(fpg==null)
																{
																	fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=4, name=" Закупки до 400 т.р. (п.5 ч.1 ст.93)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																}
																fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																fpg.Save();
															}
														}
													}
												}
											}
											// Premises maintenance services, under their own
											// category name.
											if(_childNode.InnerXml.IndexOf("maintenanceRepairService")>0)
											{
												if(_childNode["maintenanceRepairService",_childNode.NamespaceURI].InnerXml.IndexOf("amount")>0)
												{
													if(_childNode["maintenanceRepairService",_childNode.NamespaceURI].InnerXml.IndexOf("KBK")>0)
													{
														if(_childNode["maintenanceRepairService",_childNode.NamespaceURI].InnerXml.IndexOf("2016")>0)
														{
															childList=_childNode["maintenanceRepairService",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKBKs2016",_childNode.NamespaceURI].ChildNodes;
															foreach(XmlNode childNode in childList)
															{
																string kod=childNode["code",childNode.NamespaceURI].InnerText;
																int id_kbk=kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 10), kod.Substring(17, 3), "");
																if(id_kbk>0)
																{
																	set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Услуги по содержанию помещений (п.23 ч.1 ст.93)", id_kbk));
																	if(fpg==null)
																	{
																		fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=1, name=" Услуги по содержанию помещений (п.23 ч.1 ст.93)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																	}
																	fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																	fpg.Save();
																}
															}
														}
														else
														{
															childList=_childNode["maintenanceRepairService",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKBKs",_childNode.NamespaceURI].ChildNodes;
															foreach(XmlNode childNode in childList)
															{
																string kod=childNode["code",childNode.NamespaceURI].InnerText;
																int id_kbk=kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 7), kod.Substring(14, 3), kod.Substring(17, 3));
																if(id_kbk>0)
																{
																	set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Услуги по содержанию помещений (п.23 ч.1 ст.93)", id_kbk));
																	if(fpg==null)
																	{
																		fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=2, name=" Услуги по содержанию помещений (п.23 ч.1 ст.93)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																	}
																	fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																	fpg.Save();
																}
															}
														}
													}
													
													if(_childNode["maintenanceRepairService",_childNode.NamespaceURI].InnerXml.IndexOf("KVR")>0)
													{
														childList=_childNode["maintenanceRepairService",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKVRs",_childNode.NamespaceURI].ChildNodes;
														foreach(XmlNode childNode in childList)
														{
															string kod=childNode["code",childNode.NamespaceURI].InnerText;
															int id_kbk=kodras_return("000", "0000", "0000000000", kod, "");
															if(id_kbk>0)
															{
																set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Услуги по содержанию помещений (п.23 ч.1 ст.93)", id_kbk));
																if(fpg==null)
																{
																	fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=3, name=" Услуги по содержанию помещений (п.23 ч.1 ст.93)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																}
																fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																fpg.Save();
															}
														}
													}
													
													if(_childNode["maintenanceRepairService",_childNode.NamespaceURI].InnerXml.IndexOf("KOSGU")>0)
													{
														childList=_childNode["maintenanceRepairService",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKOSGUs",_childNode.NamespaceURI].ChildNodes;
														foreach(XmlNode childNode in childList)
														{
															string kod=childNode["code",childNode.NamespaceURI].InnerText;
															int id_kbk=kodras_return("000", "0000", "0000000", "000", kod);
															if(id_kbk>0)
															{
																set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Услуги по содержанию помещений (п.23 ч.1 ст.93)", id_kbk));
																if(fpg==null)
																{
																	fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=4, name=" Услуги по содержанию помещений (п.23 ч.1 ст.93)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																}
																fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																fpg.Save();
															}
														}
													}
												}
											}
											// Business trip services, under their own category
											// name.
											if(_childNode.InnerXml.IndexOf("businessTripService")>0)
											{
												if(_childNode["businessTripService",_childNode.NamespaceURI].InnerXml.IndexOf("amount")>0)
												{
													if(_childNode["businessTripService",_childNode.NamespaceURI].InnerXml.IndexOf("KBK")>0)
													{
														if(_childNode["businessTripService",_childNode.NamespaceURI].InnerXml.IndexOf("2016")>0)
														{
															childList=_childNode["businessTripService",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKBKs2016",_childNode.NamespaceURI].ChildNodes;
															foreach(XmlNode childNode in childList)
															{
																string kod=childNode["code",childNode.NamespaceURI].InnerText;
																int id_kbk=kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 10), kod.Substring(17, 3), "");
																if(id_kbk>0)
																{
																	set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Услуги по служебной командировке (п.26 ч.1 ст.93)", id_kbk));
																	if(fpg==null)
																	{
																		fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=1, name=" Услуги по служебной командировке (п.26 ч.1 ст.93)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																	}
																	fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																	fpg.Save();
																}
															}
														}
														else
														{
															childList=_childNode["businessTripService",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKBKs",_childNode.NamespaceURI].ChildNodes;
															foreach(XmlNode childNode in childList)
															{
																string kod=childNode["code",childNode.NamespaceURI].InnerText;
																int id_kbk=kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 7), kod.Substring(14, 3), kod.Substring(17, 3));
																if(id_kbk>0)
																{
																	set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Услуги по служебной командировке (п.26 ч.1 ст.93)", id_kbk));
																	if(fpg==null)
																	{
																		fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=2, name=" Услуги по служебной командировке (п.26 ч.1 ст.93)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																	}
																	fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																	fpg.Save();
																}
															}
														}
													}
													
													if(_childNode["businessTripService",_childNode.NamespaceURI].InnerXml.IndexOf("KVR")>0)
													{
														childList=_childNode["businessTripService",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKVRs",_childNode.NamespaceURI].ChildNodes;
														foreach(XmlNode childNode in childList)
														{
															string kod=childNode["code",childNode.NamespaceURI].InnerText;
															int id_kbk=kodras_return("000", "0000", "0000000000", kod, "");
															if(id_kbk>0)
															{
																set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Услуги по служебной командировке (п.26 ч.1 ст.93)", id_kbk));
																if(fpg==null)
																{
																	fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=3, name=" Услуги по служебной командировке (п.26 ч.1 ст.93)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																}
																fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																fpg.Save();
															}
														}
													}
													
													if(_childNode["businessTripService",_childNode.NamespaceURI].InnerXml.IndexOf("KOSGU")>0)
													{
														childList=_childNode["businessTripService",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKOSGUs",_childNode.NamespaceURI].ChildNodes;
														foreach(XmlNode childNode in childList)
														{
															string kod=childNode["code",childNode.NamespaceURI].InnerText;
															int id_kbk=kodras_return("000", "0000", "0000000", "000", kod);
															if(id_kbk>0)
															{
																set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Услуги по служебной командировке (п.26 ч.1 ст.93)", id_kbk));
																if(fpg==null)
																{
																	fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=4, name=" Услуги по служебной командировке (п.26 ч.1 ст.93)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																}
																fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																fpg.Save();
															}
														}
													}
												}
											}
											
											// Teaching services, under their own category name.
											if(_childNode.InnerXml.IndexOf("teachingService")>0)
											{
												if(_childNode["teachingService",_childNode.NamespaceURI].InnerXml.IndexOf("amount")>0)
												{
													if(_childNode["teachingService",_childNode.NamespaceURI].InnerXml.IndexOf("KBK")>0)
													{
														if(_childNode["teachingService",_childNode.NamespaceURI].InnerXml.IndexOf("2016")>0)
														{
															childList=_childNode["teachingService",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKBKs2016",_childNode.NamespaceURI].ChildNodes;
															foreach(XmlNode childNode in childList)
															{
																string kod=childNode["code",childNode.NamespaceURI].InnerText;
																int id_kbk=kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 10), kod.Substring(17, 3), "");
																if(id_kbk>0)
																{
																	set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Преподавательские услуги (п.33 ч.1 ст.93)", id_kbk));
																	if(fpg==null)
																	{
																		fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=1, name=" Преподавательские услуги (п.33 ч.1 ст.93)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																	}
																	fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																	fpg.Save();
																}
															}
														}
														else
														{
															childList=_childNode["teachingService",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKBKs",_childNode.NamespaceURI].ChildNodes;
															foreach(XmlNode childNode in childList)
															{
																string kod=childNode["code",childNode.NamespaceURI].InnerText;
																int id_kbk=kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 7), kod.Substring(14, 3), kod.Substring(17, 3));
																if(id_kbk>0)
																{
																	set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Преподавательские услуги (п.33 ч.1 ст.93)", id_kbk));
																	if(fpg==null)
																	{
																		fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=2, name=" Преподавательские услуги (п.33 ч.1 ст.93)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																	}
																	fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																	fpg.Save();
																}
															}
														}
													}
													if(_childNode["teachingService",_childNode.NamespaceURI].InnerXml.IndexOf("KVR")>0)
													{
														childList=_childNode["teachingService",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKVRs",_childNode.NamespaceURI].ChildNodes;
														foreach(XmlNode childNode in childList)
														{
															string kod=childNode["code",childNode.NamespaceURI].InnerText;
															int id_kbk=kodras_return("000", "0000", "0000000000", kod, "");
															if(id_kbk>0)
															{
																set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Преподавательские услуги (п.33 ч.1 ст.93)", id_kbk));
																if(fpg==null)
																{
																	fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=3, name=" Преподавательские услуги (п.33 ч.1 ст.93)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																}
																fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																fpg.Save();
															}
														}
													}
													if(_childNode["teachingService",_childNode.NamespaceURI].InnerXml.IndexOf("KOSGU")>0)
													{
														childList=_childNode["teachingService",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKOSGUs",_childNode.NamespaceURI].ChildNodes;
														foreach(XmlNode childNode in childList)
														{
															string kod=childNode["code",childNode.NamespaceURI].InnerText;
															int id_kbk=kodras_return("000", "0000", "0000000", "000", kod);
															if(id_kbk>0)
															{
																set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Преподавательские услуги (п.33 ч.1 ст.93)", id_kbk));
																if(fpg==null)
																{
																	fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=4, name=" Преподавательские услуги (п.33 ч.1 ст.93)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																}
																fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																fpg.Save();
															}
														}
													}
												}
											}
											
											// Guide services, which cite the same legal clause as
											// teaching services but are stored under a separate
											// category name.
											if(_childNode.InnerXml.IndexOf("guideService")>0)
											{
												if(_childNode["guideService",_childNode.NamespaceURI].InnerXml.IndexOf("amount")>0)
												{
													if(_childNode["guideService",_childNode.NamespaceURI].InnerXml.IndexOf("KBK")>0)
													{
														if(_childNode["guideService",_childNode.NamespaceURI].InnerXml.IndexOf("2016")>0)
														{
															childList=_childNode["guideService",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKBKs2016",_childNode.NamespaceURI].ChildNodes;
															foreach(XmlNode childNode in childList)
															{
																string kod=childNode["code",childNode.NamespaceURI].InnerText;
																int id_kbk=kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 10), kod.Substring(17, 3), "");
																if(id_kbk>0)
																{
																	set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Услуги экскурсовода (гида) (п.33 ч.1 ст.93)", id_kbk));
																	if(fpg==null)
																	{
																		fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=1, name=" Услуги экскурсовода (гида) (п.33 ч.1 ст.93)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																	}
																	fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																	fpg.Save();
																}
															}
														}
														else
														{
															childList=_childNode["guideService",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKBKs",_childNode.NamespaceURI].ChildNodes;
															foreach(XmlNode childNode in childList)
															{
																string kod=childNode["code",childNode.NamespaceURI].InnerText;
																int id_kbk=kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 7), kod.Substring(14, 3), kod.Substring(17, 3));
																if(id_kbk>0)
																{
																	set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Услуги экскурсовода (гида) (п.33 ч.1 ст.93)", id_kbk));
																	if(fpg==null)
																	{
																		fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=2, name=" Услуги экскурсовода (гида) (п.33 ч.1 ст.93)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																	}
																	fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																	fpg.Save();
																}
															}
														}
													}
													
													if(_childNode["guideService",_childNode.NamespaceURI].InnerXml.IndexOf("KVR")>0)
													{
														childList=_childNode["guideService",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKVRs",_childNode.NamespaceURI].ChildNodes;
														foreach(XmlNode childNode in childList)
														{
															string kod=childNode["code",childNode.NamespaceURI].InnerText;
															int id_kbk=kodras_return("000", "0000", "0000000000", kod, "");
															if(id_kbk>0)
															{
																set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Услуги экскурсовода (гида) (п.33 ч.1 ст.93)", id_kbk));
																if(fpg==null)
																{
																	fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=3, name=" Услуги экскурсовода (гида) (п.33 ч.1 ст.93)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																}
																fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																fpg.Save();
															}
														}
													}
													
													if(_childNode["guideService",_childNode.NamespaceURI].InnerXml.IndexOf("KOSGU")>0)
													{
														childList=_childNode["guideService",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKOSGUs",_childNode.NamespaceURI].ChildNodes;
														foreach(XmlNode childNode in childList)
														{
															string kod=childNode["code",childNode.NamespaceURI].InnerText;
															int id_kbk=kodras_return("000", "0000", "0000000", "000", kod);
															if(id_kbk>0)
															{
																set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Услуги экскурсовода (гида) (п.33 ч.1 ст.93)", id_kbk));
																if(fpg==null)
																{
																	fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=4, name=" Услуги экскурсовода (гида) (п.33 ч.1 ст.93)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																}
																fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																fpg.Save();
															}
														}
													}
												}
											}
											
											// Statistical data processing services, under their
											// own category name.
											if(_childNode.InnerXml.IndexOf("collectionStatisticService")>0)
											{
												if(_childNode["collectionStatisticService",_childNode.NamespaceURI].InnerXml.IndexOf("amount")>0)
												{
													if(_childNode["collectionStatisticService",_childNode.NamespaceURI].InnerXml.IndexOf("KBK")>0)
													{
														if(_childNode["collectionStatisticService",_childNode.NamespaceURI].InnerXml.IndexOf("2016")>0)
														{
															childList=_childNode["collectionStatisticService",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKBKs2016",_childNode.NamespaceURI].ChildNodes;
															foreach(XmlNode childNode in childList)
															{
																string kod=childNode["code",childNode.NamespaceURI].InnerText;
																int id_kbk=kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 10), kod.Substring(17, 3), "");
																if(id_kbk>0)
																{
																	set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Обработка статистических данных (п.42 ч.1 ст.93)", id_kbk));
																	if(fpg==null)
																	{
																		fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=1, name=" Обработка статистических данных (п.42 ч.1 ст.93)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																	}
																	fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																	fpg.Save();
																}
															}
														}
														else
														{
															childList=_childNode["collectionStatisticService",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKBKs",_childNode.NamespaceURI].ChildNodes;
															foreach(XmlNode childNode in childList)
															{
																string kod=childNode["code",childNode.NamespaceURI].InnerText;
																int id_kbk=kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 7), kod.Substring(14, 3), kod.Substring(17, 3));
																if(id_kbk>0)
																{
																	set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Обработка статистических данных (п.42 ч.1 ст.93)", id_kbk));
																	if(fpg==null)
																	{
																		fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=2, name=" Обработка статистических данных (п.42 ч.1 ст.93)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																	}
																	fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																	fpg.Save();
																}
															}
														}
													}
													if(_childNode["collectionStatisticService",_childNode.NamespaceURI].InnerXml.IndexOf("KVR")>0)
													{
														childList=_childNode["collectionStatisticService",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKVRs",_childNode.NamespaceURI].ChildNodes;
														foreach(XmlNode childNode in childList)
														{
															string kod=childNode["code",childNode.NamespaceURI].InnerText;
															int id_kbk=kodras_return("000", "0000", "0000000000", kod, "");
															if(id_kbk>0)
															{
																set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Обработка статистических данных (п.42 ч.1 ст.93)", id_kbk));
																if(fpg==null)
																{
																	fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=3, name=" Обработка статистических данных (п.42 ч.1 ст.93)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																}
																fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																fpg.Save();
															}
														}
													}
													if(_childNode["collectionStatisticService",_childNode.NamespaceURI].InnerXml.IndexOf("KOSGU")>0)
													{
														childList=_childNode["collectionStatisticService",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKOSGUs",_childNode.NamespaceURI].ChildNodes;
														foreach(XmlNode childNode in childList)
														{
															string kod=childNode["code",childNode.NamespaceURI].InnerText;
															int id_kbk=kodras_return("000", "0000", "0000000", "000", kod);
															if(id_kbk>0)
															{
																set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Обработка статистических данных (п.42 ч.1 ст.93)", id_kbk));
																if(fpg==null)
																{
																	fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=4, name=" Обработка статистических данных (п.42 ч.1 ст.93)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																}
																fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																fpg.Save();
															}
														}
													}
												}
											}
											
											// Database access services, the last subsection of
											// this section, under their own category name.
											if(_childNode.InnerXml.IndexOf("accessDBService")>0)
											{
												if(_childNode["accessDBService",_childNode.NamespaceURI].InnerXml.IndexOf("amount")>0)
												{
													if(_childNode["accessDBService",_childNode.NamespaceURI].InnerXml.IndexOf("KBK")>0)
													{
														if(_childNode["accessDBService",_childNode.NamespaceURI].InnerXml.IndexOf("2016")>0)
														{
															childList=_childNode["accessDBService",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKBKs2016",_childNode.NamespaceURI].ChildNodes;
															foreach(XmlNode childNode in childList)
															{
																string kod=childNode["code",childNode.NamespaceURI].InnerText;
																int id_kbk=kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 10), kod.Substring(17, 3), "");
																if(id_kbk>0)
																{
																	set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Услуги по доступу к базам данных (п.44 ч.1 ст.93)", id_kbk));
																	if(fpg==null)
																	{
																		fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=1, name=" Услуги по доступу к базам данных (п.44 ч.1 ст.93)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																	}
																	fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																	fpg.Save();
																}
															}
														}
														else
														{
															childList=_childNode["accessDBService",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKBKs",_childNode.NamespaceURI].ChildNodes;
															foreach(XmlNode childNode in childList)
															{
																string kod=childNode["code",childNode.NamespaceURI].InnerText;
																int id_kbk=kodras_return(kod.Substring(0, 3), kod.Substring(3, 4), kod.Substring(7, 7), kod.Substring(14, 3), kod.Substring(17, 3));
																if(id_kbk>0)
																{
																	set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Услуги по доступу к базам данных (п.44 ч.1 ст.93)", id_kbk));
																	if(fpg==null)
																	{
																		fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=2, name=" Услуги по доступу к базам данных (п.44 ч.1 ст.93)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																	}
																	fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																	fpg.Save();
																}
															}
														}
													}
													if(_childNode["accessDBService",_childNode.NamespaceURI].InnerXml.IndexOf("KVR")>0)
													{
														childList=_childNode["accessDBService",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKVRs",_childNode.NamespaceURI].ChildNodes;
														foreach(XmlNode childNode in childList)
														{
															string kod=childNode["code",childNode.NamespaceURI].InnerText;
															int id_kbk=kodras_return("000", "0000", "0000000000", kod, "");
															if(id_kbk>0)
															{
																set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Услуги по доступу к базам данных (п.44 ч.1 ст.93)", id_kbk));
																if(fpg==null)
																{
																	fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=3, name=" Услуги по доступу к базам данных (п.44 ч.1 ст.93)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																}
																fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																fpg.Save();
															}
														}
													}
													if(_childNode["accessDBService",_childNode.NamespaceURI].InnerXml.IndexOf("KOSGU")>0)
													{
														childList=_childNode["accessDBService",_childNode.NamespaceURI]["finances",_childNode.NamespaceURI]["amountKOSGUs",_childNode.NamespaceURI].ChildNodes;
														foreach(XmlNode childNode in childList)
														{
															string kod=childNode["code",childNode.NamespaceURI].InnerText;
															int id_kbk=kodras_return("000", "0000", "0000000", "000", kod);
															if(id_kbk>0)
															{
																set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==? and kbk.Oid==?", org, Convert.ToInt32(year), " Услуги по доступу к базам данных (п.44 ч.1 ст.93)", id_kbk));
																if(fpg==null)
																{
																	fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=4, name=" Услуги по доступу к базам данных (п.44 ч.1 ст.93)", kbk=oUoW.GetObjectByKey<set_KodRas>(id_kbk)};
																}
																fpg.amount=Convert.ToDouble(childNode["amount",childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
																fpg.Save();
															}
														}
													}
												}
											}
											break;
										// Summary totals are keyed only by organization, year and
										// category name, with no code and type_kbk 0. Each total
										// appears at most once per year and is overwritten on
										// re-import.
										case "outcomeIndicators":
											// The element test searches text, and
											// "sumPushaseSingleSupplier4" is a prefix of no other
											// total name used here, so it selects only its own
											// element.
											if(_childNode.InnerXml.IndexOf("sumPushaseSingleSupplier4")>0)	
											{
												set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==?", org, Convert.ToInt32(year), " Совокупный объем закупок (п.4 ч.1 ст.93)"));
												if(fpg==null)
												{
													fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=0, name=" Совокупный объем закупок (п.4 ч.1 ст.93)", kbk=null};
												}
												fpg.amount=Convert.ToDouble(_childNode["sumPushaseSingleSupplier4",_childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
												fpg.Save();
											}
											if(_childNode.InnerXml.IndexOf("sumPushaseSingleSupplier5")>0)	
											{
												set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==?", org, Convert.ToInt32(year), " Совокупный объем закупок (п.5 ч.1 ст.93)"));
												if(fpg==null)
												{
													fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=0, name=" Совокупный объем закупок (п.5 ч.1 ст.93)", kbk=null};
												}
												fpg.amount=Convert.ToDouble(_childNode["sumPushaseSingleSupplier5",_childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
												fpg.Save();
											}
											if(_childNode.InnerXml.IndexOf("sumPushaseSmallBusiness")>0)	
											{
												set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==?", org, Convert.ToInt32(year), " Совокупный объем закупок у СМП, СОНО"));
												if(fpg==null)
												{
													fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=0, name=" Совокупный объем закупок у СМП, СОНО", kbk=null};
												}
												fpg.amount=Convert.ToDouble(_childNode["sumPushaseSmallBusiness",_childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
												fpg.Save();
											}
											if(_childNode.InnerXml.IndexOf("sumPushaseRequest")>0)	
											{
												set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==?", org, Convert.ToInt32(year), " Совокупный объем закупок, осуществляемых путем запроса котировок"));
												if(fpg==null)
												{
													fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=0, name=" Совокупный объем закупок, осуществляемых путем запроса котировок", kbk=null};
												}
												fpg.amount=Convert.ToDouble(_childNode["sumPushaseRequest",_childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
												fpg.Save();
											}
											// These two totals are stored under names without the
											// leading space used by the other categories, so
											// lookups elsewhere must use the exact strings.
											if(_childNode.InnerXml.IndexOf("sumContractMaxPrice")>0)	
											{
												set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==?", org, Convert.ToInt32(year), "Размер выплат по исполнению контрактов в текущем году"));
												if(fpg==null)
												{
													fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=0, name="Размер выплат по исполнению контрактов в текущем году", kbk=null};
												}
												fpg.amount=Convert.ToDouble(_childNode["sumContractMaxPrice",_childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
												fpg.Save();
											}
											if(_childNode.InnerXml.IndexOf("sumPaymentsTotal")>0)	
											{
												set_FinancesPG fpg=oUoW.FindObject<set_FinancesPG>(CriteriaOperator.Parse("org==? and year==? and name==?", org, Convert.ToInt32(year), "Всего закупок, планируемых в текущем году"));
												if(fpg==null)
												{
													fpg=new set_FinancesPG(oUoW){g_id=Guid.NewGuid().ToString(), org=org, year=Convert.ToInt32(year), type_kbk=0, name="Всего закупок, планируемых в текущем году", kbk=null};
												}
												fpg.amount=Convert.ToDouble(_childNode["sumPaymentsTotal",_childNode.NamespaceURI].InnerText, CultureInfo.InvariantCulture);
												fpg.Save();
											}
											break;
									}
								}
							}
						}
					}
					
					// The stop call is queued to the form's thread before the session closes. It
					// is not reached on the early returns or when an exception is thrown.
					this.BeginInvoke((MethodInvoker)delegate(){SOLRILIAGlobal.oApp.Progress_Stop();});
					
					// The session is disconnected and then disposed in the finally block, which
					// also runs on the early returns.
					oUoW.Disconnect();
				}
				finally
				{
					if(oUoW != null)
						oUoW.Dispose();
				}
				
				// The completion message and the reloads run only after a full pass. The tree
				// reload and the focus-change handler are queued in that order, so the handler
				// sees the reloaded categories.
				Program._mainForm.SetFormInfo("Информация");
				XtraMessageBox.Show("Импорт завершен.", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.BeginInvoke((MethodInvoker)delegate() {LoadCategory();});
				this.BeginInvoke((MethodInvoker)delegate() {treeListCategory_FocusedNodeChanged(null, null);});
			}
			catch(Exception ex)
			{
				// The message and stack trace are logged on two lines, the second indented, before
				// the message is shown to the user.
				SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
				XtraMessageBox.Show(ex.Message);
			}
		}
	}
}
