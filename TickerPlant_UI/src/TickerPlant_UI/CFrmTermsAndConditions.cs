/*
 * Shows a read-only rich-text terms document and records whether the user accepted it. When the
 * form loads, the whole document is built as one RTF string and placed in the text box. The OK
 * button is enabled only while the agree box is ticked. Pressing OK with the box ticked raises
 * GetWebServiceDataEvent with a request built from the current user id, and closes the form if the
 * handlers return without throwing. isAgree (also reachable through IsAgree) ends true only on
 * that path, and the closed handler forces it to false whenever the box is unticked.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using System.Diagnostics;


namespace TickerPlant_UI
{
    public partial class CFrmTermsAndConditions : Form
    {
               
        /// <summary>
        /// ASCII-encoded into the request's filter criteria by TermsAndConditionsProcessInfo. The
        /// single character "0" becomes a one-byte array.
        /// </summary>
        public const string TERMINAL_MDI_TERMINAL_APP_TERMS_AND_CONDITIONS = "0";
        
        /// <summary>
        /// A caller builds the form, subscribes to GetWebServiceDataEvent and then shows it.
        /// Without a subscriber, accepting can never succeed, because the raise inside
        /// TermsAndConditionsProcessInfo throws and that method returns -1.
        /// </summary>
        public CFrmTermsAndConditions()                        
        {
            // Creates and lays out the controls and wires the Load, FormClosed, OK Click and
            // checkbox CheckedChanged handlers. It also leaves the OK button disabled, so the user
            // has to tick the agree box before OK can be clicked.
            InitializeComponent();
         
        }

        /// <summary>
        /// Load event fills the terms and conditions text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmTermsAndConditions_Load(object sender, EventArgs e)
        {
            // Load runs once before the form is first shown, so the document is built on every new
            // instance rather than kept between instances.
            FillrichTextBoxTermsAndConditions();
        }

        /// <summary>
        /// Function To Fill rich Text Box With Terms And Conditions Document
        /// </summary>
        public void FillrichTextBoxTermsAndConditions()
        {
            // The builder collects the raw RTF markup. Each Append adds its string with no
            // separator, so text and control words join exactly as written.
            StringBuilder objStringBuilder = new StringBuilder();
            // Opens the RTF group and sets the ANSI character set. The RichTextBox Rtf setter
            // parses the finished string as RTF, so the document has to start with this header
            // rather than with plain text.
            objStringBuilder.Append(@"{\rtf1\ansi");


            // Verbatim strings keep the backslashes, so \b turns bold on and \b0 turns it off. The
            // single space after each control word ends that word and is not shown. Any further
            // spaces are literal text, so the run of spaces before the title indents it on the
            // line.
            objStringBuilder.Append(@"\b                              Terms and conditions for usage of Services                   \b0 ");
            // Each \line is a line break inside the same paragraph. Two in a row end the current
            // line and leave one empty line, which is how every heading and clause is separated
            // from the next.
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            // Runs straight on into the next appended string with no break, so this sentence, the
            // bold product name and the following sentence make up one paragraph.
            objStringBuilder.Append(@"LorvaDex Ltd provides revocable, non-exclusive, non-transferable, limited license to use the");
            objStringBuilder.Append(@"\b Ticker Market View Terminal (“ Ticker MVT™  ”) \b0 ");
            objStringBuilder.Append(@"on subscription basis to use and access the Service and the Information solely for personal, non-commercial purpose strictly in compliance and abidance with the terms herein.");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            // Section headings use the same pattern throughout: bold on, heading text, bold off,
            // then two \line breaks before the body text.
            objStringBuilder.Append(@"\b Definitions \b0 ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@"“Agreement”: shall mean the terms and conditions as set forth herein and include your access and usage of Ticker MVT™   ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@"“Service” shall means the service provided by LorvaDex to You on subscription basis that makes Real-Time Streaming Quotes/Data and other information available to You with respect to subscribed market Information, including the Delayed Quotes/Data.");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            // No \line is appended between this string and the next, so the two definitions run
            // together on one line. A break appears only where \line is appended explicitly.
            objStringBuilder.Append(@"Business Day shall mean any day other than: Sunday or a day which is declared as official holiday.");
            objStringBuilder.Append(@"Claims or Losses : shall mean any and all liabilities, indemnities, obligations, losses, damages, penalties, claims, actions, suits, costs, judgments, settlements, and expenses of whatever nature, including, without limitation, i) direct, indirect, punitive, special, consequential and incidental damages, or losses and ii) administrative costs,  litigation costs, and attorneys' and auditors' fees and disbursements etc.");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@"Delayed Quote/Data: shall mean any information (datafeed and or Exchange Information) other than Real Time    information.");
            // As with the pair above, this definition follows the previous one on the same line
            // because nothing separates the two appends.
            objStringBuilder.Append(@"Indemnified Parties: shall mean LorvaDex, the Information Providers and each of their respective officers, directors, partners, employees, associate and agents.");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@"Information: shall mean all the information that is made available through the services provided by LorvaDex Information: shall mean all the information that is made available through the services provided by LorvaDex");
            objStringBuilder.Append(@"Information Provider: shall mean source from which LorvaDex receives the Information which is being made available through the Service including, but not limited to, any source of information from the Information Provider(s) which provide(s) the Information to LorvaDex.");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            // Curly quotation marks and other characters outside plain ASCII sit directly in the
            // RTF text rather than as escape sequences. How they display depends on how the
            // RichTextBox reads them under the ANSI header.
            objStringBuilder.Append(@"Person/references”: shall mean, the person refers to any natural person, proprietorship, corporation, or any juristic person including partnership, or other entity whatsoever Real-Time Quote/Data: shall mean market data or Information provided and/or released by each Information Provider on real time basis.");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@"Subscriber, you or your”: shall mean each person who signs and/or avails the Service on subscription basis from LorvaDex..");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@"System: shall mean the computerized secured information system comprised of hardware and software operated by LorvaDex which collects, processes, and disseminates the Information to its subscriber.");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@"“Third party” shall mean any party, person or entity who has not subscribed to the Services  The singular refers to the plural and the plural refers to the singular, as appropriate.");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            // Starts the numbered clauses. Each one below is three steps: a bold heading, a blank
            // line made from two \line breaks, then the clause body followed by two more \line
            // breaks.
            objStringBuilder.Append(@"\b Terms of Service \b0 ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");

            // Within a heading, the spaces before \b0 stay in the bold run as literal spaces. The
            // space after \b0 is consumed as its delimiter, so the text after it starts without an
            // extra space.
            objStringBuilder.Append(@"\b 1. System Interface: \b0 ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@"You shall be responsible for obtaining the requisite (a) common carrier communication lines and Internet connection(s) and (b) interface with the System at your own cost and expenses and you shall be entirely responsible and liable to maintain all time connectivity to System.");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");

            objStringBuilder.Append(@"\b 2. Configuration: \b0 ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@"You understand, agree and acknowledge that nothing herein shall deem to be constituted an obligation on LorvaDex to continue to disseminate the Information in the present content, description, form or configuration. LorvaDex, in its sole discretion and without your consent, may from time to time, entitle to make modifications to the Information, Service and the System, irrespective of whether such modifications would require changes to be made by you to the devices connected to LorvaDex System, or other equipment, or would render the device or such equipment inoperative with respect to the Information. If you fail to make concurrent modifications to your devices or other equipment in line with the changes made by LorvaDex, you acknowledge, confirm and agree that neither LorvaDex nor the Information Providers shall be responsible if such changes sever or affect your access to or use of the Service in any way.");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");

            objStringBuilder.Append(@"\b 3. Ownership of Software:  \b0 ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@"All copyright, trademarks, service marks, design, logo, trade name, framework, source code, object code, binaries and other intellectual property of the software used in the LorvaDex System rests with the respective owners of the Software. LorvaDex retain title and ownership of the LorvaDex Software recorded on the media and all copyright and other intellectual property rights therein. Your receipt of the Service does not constitute a sale of the Software or any copy thereof. As licensee, you own the media on which LorvaDex or any other Software provider used to provide the Software which is originally or subsequently recorded/installed, but the ownership of none of the content so placed/recorded/installed on the media shall be transferred to you. You agree not to alter, decompile, or disassemble the LorvaDex or any Software and the Services. You are not allowed to configure/integrate/interface and /or load any other software on LorvaDex 's software.");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");

            objStringBuilder.Append(@"\b 4. Proprietary Rights:   \b0 ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@"You understand and agree that LorvaDex and the Information Providers have proprietary rights in trademarks, service marks, trade names, corporate names and in the Information that originates on or derives from markets regulated or operated by the Information Providers and in the compilation of Information gathered from other sources (the Intellectual Property). You agree not to use such Intellectual Property in any way, which would infringe the rights of LorvaDex and the Information Providers. You agree not to alter, remove, or obscure any copyright notices or other proprietary notices on and in any part of the Service and to include on and in any copies of the LorvaDex Software provided as part of the Service the same proprietary notices and other labels   contained on and in the LorvaDex Software as furnished by LorvaDex.");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");

            objStringBuilder.Append(@"\b 5. Authorized Use of Information:    \b0 ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@"You are authorized to receive and use the Information solely in accordance with these terms and conditions. Any other use of the Information by you, including, but not limited to, retransmission or reprocessing, in whole or in part, is prohibited and you agree not to transmit, divulge, or publish any part of the contents or substance or in any way provide the Information, or any part thereof, to any other person, entity or any Third Party. Any such activity by you, LorvaDex at its sole discretion shall terminate your Services forthwith and levy fine as imposed by the Exchange for breach by you which you shall pay without any demur.");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");

            objStringBuilder.Append(@"\b 6. Subscription Fees    \b0 ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            // Two body strings are appended back to back here, so this paragraph and the next
            // sentence group share one line block with no break between them.
            objStringBuilder.Append(@"The subscription fees are set forth by LorvaDex for its Services for Real-Time or Delayed feeds through Streaming Quotes, snapshots and Information's and may be amended at LorvaDex's sole discretion from time to time without notice. In the event of your subscription to the information of or from an International Exchange, your subscription shall be linked to that particular exchange price and shall be subject to revision as applicable. The Subscription fees so charged shall be in INR. In case of international exchanges or international information or third party information, the charges would be levied in INR which is equivalent to the USD charges depending on the subscription advanced for by the client. Subscription fees which remain after their due date shall bear interest at the rate of fifteen percent (15%) per annum until paid.");
            objStringBuilder.Append(@"No cancellations or refunds are permitted for subscriptions. The Subscription charges are charged in INR equivalent to the USD value fees applicable and you will be invoiced in INR by LorvaDex. The conversion rate shall be determined based on the previous day's RBI reference rate referred from www.rbi.org.in or the rate LorvaDex decides and as applicable on the date of invoicing .The Subscription fee shall be subject to an upward revision of 10% every year.");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");

            objStringBuilder.Append(@"\b 7. Taxes:   \b0 ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@"You shall be solely responsible and liable for the payment of all the taxes, charges or assessments imposed on you or LorvaDex, and any penalties or interest thereon, relating to the provision of the Service (except for any income taxes, if any, imposed on LorvaDex).");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");

            objStringBuilder.Append(@"\b 8. Representations:   \b0 ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");

            // A leading space after the previous \line is literal text, so this clause body starts
            // indented by one space. The same holds for other bodies that begin with a space.
            objStringBuilder.Append(@" You represent and warrant that: i) you have an authority and power to sign and execute this Agreement for and/on behalf of a firm, corporation, partnership, trust or association including legal and juristic person. ii) you shall use the Information solely in connection with this Agreement iii) you are over eighteen (18) years of age and your principal place of residence/business  is in India. (iv) you are financially sound to undertake the obligations under this Agreement and are not declared as bankrupt/insolvent by any authority at any time earlier or otherwise. (v) you are not engaged in, and agree not to engage in, any unlawful transaction or business, and/or will not use or knowingly permit anyone to use the Information and/or the Services for i) any purpose or in any manner not authorized by this Agreement or ii) for any unlawful purpose. iii) If LorvaDex comes to know or in the opinion of LorvaDex you are indulge in any unauthorized or any unlawful activity, LorvaDex at its sole discretion shall terminate your Services forthwith and levy fine as imposed by the Exchange for breach by you which you shall pay without any demur");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");

            objStringBuilder.Append(@"\b 9. Compliance with Laws:   \b0 ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@"You shall all the time adhere to and comply with all the applicable rules, regulations and laws of the service provider and the laws, rules and regulations as applicable from time to time. You shall also comply with the Law of Confidentiality by protecting your user name and password and you shall be solely responsible if your user name and password is being used by any unauthorized person(s). Notwithstanding, anything stated herein you shall abide and comply with the restrictions imposed by LorvaDex on you for usage of Services under this Agreement.");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");

            objStringBuilder.Append(@"\b 10. NO WARRANTIES:    \b0 ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@"LorvaDex shall provide the Service and the Information to you as promptly and accurately as is reasonably practicable, but neither LorvaDex nor the Information Providers, their respective affiliates, agents and licensors warrant or guarantee the timeliness, sequence, accuracy or completeness of the Information as well as uptime connectivity. You acknowledge and confirm that the Services provided by LorvaDex is dependent on the other Information Provider and therefore LorvaDex disclaim all the warranties, liabilities and commitments for availability of information including provisioning of Services without any interruption from information providers and/or International Exchanges during the subsistence of this Agreement. ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");

            objStringBuilder.Append(@"\b 11. Disclaimer:   \b0 ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            // Upper-case text is literal and needs no escaping in RTF. Only backslashes and braces
            // would be read as markup, and the Replace at the end handles neither.
            objStringBuilder.Append(@"WITH RESPECT TO THE INFORMATION AND THE SERVICE, THERE ARE NO WARRANTIES, LIABILITIES, EXPRESS OR IMPLIED, INCLUDING WITHOUT LIMITATION, THE IMPLIED WARRANTIES OF MERCHANTABILITY AND FITNESS FOR A PARTICULAR PURPOSE OF THE INFORMATION OR SERVICES AVAILABLE AND THE LIABILITY OF ANY KIND WHETHER FINANCIAL OR OTHERWISE. NEITHER LORVADEX, THE INFORMATION PROVIDERS NOR THEIR THIRD-PARTY INFORMATION PROVIDERS AND THEIR RESPECTIVE AFFILIATES, AGENTS OR LICENSORS SHALL BE LIABLE TO YOU OR ANYONE ELSE FOR ANY BUSINESS LOSS, DAMAGES, CLAIMS, DEMAND DAMAGES FOR LOSS OF BUSINESS, PROFITS, BUSINESS REPUTATION, LOSS OF BUSINESS INFORMATION, OR PENALTIES, LOSS OR INJURY WHATSOEVER CAUSED IN WHOLE OR IN PART IN PROCURING, COMPILING, INTERPRETING, REPORTING OR DELIVERING ANY INFORMATION OR SERVICE OR BY ANY DELAYS, INACCURACIES, ERRORS IN OR OMISSIONS OF ANY INFORMATION OR THE TRANSMISSION THEREOF OR IN THE PROVISION OF THE SERVICE INCLUDING REGULAR UPDATES OF THE INFORMATION AS WELL AS UPTIME CONNECTIVITY. IN NO EVENT SHALL LORVADEX, THE INFORMATION PROVIDERS, THEIR THIRD-PARTY INFORMATION PROVIDERS, AND THEIR RESPECTIVE AFFILIATES, AGENTS OR LICENSORS BE LIABLE TO YOU, YOUR AFFILIATES OR ANYONE ELSE. ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");


            objStringBuilder.Append(@"\b 12. Indemnification:   \b0 ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" You shall indemnify and keep LorvaDex, its Directors, employees, suppliers etc and hold them harmless from all and any losses, damages, claims, liabilities, penalties, fines and loss of profit as a result of or relating to your non-compliance/breach of any terms and conditions of this Agreement and breach of any of your representations and warranties as set out in this Agreement. ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");


            objStringBuilder.Append(@"\b 13. Limitation of Liability   \b0 ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" Neither LorvaDex nor its Information Providers and their respective affiliates, agents or licensors, shall be liable to you, or any other person, regardless of the cause for any action, errors, inaccuracies, omissions, or other defects in, or untimeliness or non-authenticity of, the Service or Information, or for any delay or interruption in the transmission thereof to you, or for any Claims or Losses arising there from or occasioned thereby. Neither LorvaDex nor the Information Providers and their respective affiliates, agents or licensors shall be liable to you or to any other person for indirect, punitive, special, consequential or incidental damages(including, but not limited to, trading losses, loss of profits or anticipated profits, loss by reason of shutdown in operation or increased expenses of operation, cost of cover or other indirect loss or damage) of any nature arising from any cause whatsoever, even if LorvaDex, the Information Providers, or their respective affiliates, agents or licensors have been advised of the possibility of such damages. ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");


            objStringBuilder.Append(@"\b 14. Default by Subscriber:    \b0 ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" If i) you are not in compliance with any of the terms, conditions or provisions of this Agreement; ii) any of your representations in this Agreement are found untrue; or iii) a petition or other proceeding in bankruptcy, insolvency, or for the appointment of a receiver is filed by or against you, then LorvaDex shall have the immediate right, in its sole discretion, to take one or more of the following actions: i) to terminate this Agreement without notice; or ii) to pursue such Other remedies as it may be entitled to by virtue of or under this Agreement, or at law or in equity. ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");


            objStringBuilder.Append(@"\b 15. Term and Termination:   \b0 ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" The initial term of this Agreement shall commence from the date of payment of subscription fees,  for a period of one year, there from.  Upon completion of the initial term, the term of this Agreement shall be renewed for 12 months, only upon payment of Subscription fees by you. Either party can terminate this Agreement by giving not less than 60 (Sixty) days’ notice to the other party, before the end of the term of the Agreement. ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");



            objStringBuilder.Append(@"\b 16. Assignment:   \b0 ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@"This Agreement shall be binding upon and for the mutual benefit of the parties and their permitted successors and assigns. You shall not assign this Agreement or any of your rights and obligations hereunder without the prior written consent of LorvaDex.. LorvaDex may assign this Agreement and all of LorvaDex's rights and obligations hereunder to its affiliate or subsidiary or any other party. However any assignment of either party shall not relieve that party form its rights and obligations under this Agreement. ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");


            objStringBuilder.Append(@"\b 17. Waiver:   \b0 ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" Failure on the part of LorvaDex or you to exercise, or delay in exercising, any rights, and obligation under this Agreement shall not operate as a waiver thereof, nor shall any single or partial exercise of any such right and obligation, preclude other from exercising any other right, power or privilege under this Agreement. The parties hereto shall act in good faith in the performance of their respective obligations under this Agreement and shall act as promptly and as reasonably practicable under the circumstances in granting or denying any consent or approval required hereunder. ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");

            objStringBuilder.Append(@"\b 18. Entire Agreement:    \b0 ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@"This Agreement constitutes the entire agreement between you and LorvaDex with respect to the subject matter hereof, and supersedes all prior Negotiations, communications, understandings and agreements with respect thereto. ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");

            objStringBuilder.Append(@"\b 19. Dispute Resolution:    \b0 ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@"The Parties agrees to amicably settle the dispute arising out of or in connection with this Agreement.  In case of all unresolved disputes and/or differences arising out of or in connection with this Agreement, the Parties shall submit such disputes to the arbitration. Each Party shall appoint its arbitrator. The so appointed arbitrators shall mutually appoint a principal arbitration. The arbitration proceedings shall be conducted as per the provisions of the Arbitration and Conciliation Act, 1996 and the rules framed thereunder from time to time. Arbitration shall be conducted in English and the venue of Arbitration shall be Mumbai. The award or awards of the arbitrator shall be final and binding on both the Parties. The Arbitration cost shall be shared by the Parties in equal proportion.");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");

            objStringBuilder.Append(@"\b 20. Governing Law:  \b0 ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@"This Agreement shall be governed by and construed in accordance with the Indian laws and the courts in Mumbai shall have exclusive jurisdiction over the Dispute.");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");

            objStringBuilder.Append(@"\b 21. Notices  \b0 ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@"All notices, approvals, proposals and other communications required or permitted to be given under this Agreement shall be in writing and shall be delivered either by personal delivery, telex, facsimile, e-mail or other similar telecommunications device, or mailed to the appropriate contact persons as described below. Notices to LorvaDex must be sent to LorvaDex's Address for communication: 1 Sample Tower, Example Road, Sample Area, Mumbai -400000 Maharashtra India. Email: notices@vendor.example with a facsimile copy to +91 22 00000000. Notices and communications to Subscriber will be sent to: The Subscriber address / e-mail address as provided by Subscriber during the subscription process. Either party may change its address for service or specify a different contact person for purposes of this section 22 by giving notice as provided hereunder.");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");

            objStringBuilder.Append(@"\b 22. Severability:  \b0 ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" Any Section, of this Agreement or any provision of this Agreement which is, or becomes, illegal, invalid or unenforceable shall be severed here from and shall be ineffective to the extent of such illegality, invalidity or unenforceability and shall not affect or impair the remaining provisions of this agreement.");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");

            objStringBuilder.Append(@"\b 23. Force Majeure  \b0 ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            // The clause numbers mentioned inside the text are plain characters. Nothing in the
            // code links or checks them against the heading numbers appended above.
            objStringBuilder.Append(@" In addition to the provisions of Sections 11 and 12, neither you nor LorvaDex shall be liable for delay or failure in performance of any of the acts required by this Agreement when such delay or failure arises from circumstances beyond the reasonable control and without the gross negligence or willful misconduct of you or LorvaDex, respectively. Such causes may include, without limitation, acts of God, acts of government in its sovereign or contractual capacity, acts of public enemy, acts of civil or military authority, war, riots, civil strife, terrorism, blockades, sabotage, rationing, embargoes, epidemics, earthquakes, fire, flood, quarantine restrictions, power shortages or Failures, utility or communication failure or delays, labor disputes, strikes, or shortages, supply shortages, equipment failures, or software malfunctions. The time for performance of any act delayed by such events may be postponed for a period equal to the period of the delay. This Section 22 shall not apply to the payment of money and shall not stop the accrual of interest.");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");

            objStringBuilder.Append(@"\b 24. Survival:  \b0 ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@"The provisions of Sections 4, 5, 12, 13 to 15, 18, 20, 21 and 24 shall survive the completion of performance or any termination of this Agreement.");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");

            objStringBuilder.Append(@"\b 25. Change of Agreement Terms by LorvaDex:   \b0 ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" LorvaDex reserves the right to change the terms of this Agreement, including the associated Service fees, without notice to you.");
            objStringBuilder.Append(@" \line ");
            objStringBuilder.Append(@" \line ");

            // The closing paragraph has no heading and is followed by a single \line. The RTF
            // group is not closed with a brace before the string is handed to the text box.
            objStringBuilder.Append(@" These terms and conditions for usage of Services shall be binding on you. If you are not agreeable to these terms and conditions, please close this window and exit from the application.");

            objStringBuilder.Append(@" \line ");

            // Every < and > in the built text is swapped for the entity text before assignment.
            // RichTextBox parses this string as RTF, not HTML, so any such character would show up
            // literally as "&lt;" or "&gt;".
            m_richTextBoxTermsAndConditions.Rtf = (objStringBuilder.ToString()).Replace("<", "&lt;").Replace(">", "&gt;");
        }

        /// <summary>
        /// Reads and writes the same public field isAgree, so callers can use either one. Both
        /// reflect only the last value set by the OK click or the closed handler.
        /// </summary>
        public bool IsAgree
        {
            // Before any OK click or close, this returns false, the default for a bool field.
            get { return isAgree; }
            set { isAgree = value; }
        }
        /// <summary>
        /// Click event of Ok button and save/send status if checkbox is checked otherwise close the window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnOk_Click(object sender, EventArgs e)
        {
            // Only this branch contacts the service. TermsAndConditionsProcessInfo both sends the
            // request and closes the form on success, so nothing more is done here after assigning
            // isAgree.
            if (m_CheckBoxIAgree.Checked == true)
            {
                //Save Terms And Conditions Process Info
                // isAgree is set to true only when the service call returned 0. The form has
                // already been closed inside that call when the call succeeded.
                isAgree = TermsAndConditionsProcessInfo() == 0;
            }
            else
            {
                // Marks refusal first, so the value is already false by the time FormClosed fires
                // from the Close below. The closed handler sees the box unticked and sets it false
                // again.
                isAgree = false;
                Close();
            }
        }

        /// <summary>
        /// Function To call Web Service To Store Terms and conditions
        /// </summary>
        public int TermsAndConditionsProcessInfo()
        {
            // GetUserId fills this through the ref parameter before it is encoded into the
            // request.
            string strUserId = "";
            // The domain id sent to the service is always the class constant. It is copied into a
            // local only to be encoded below.
            string l_strDomainId = TERMINAL_MDI_TERMINAL_APP_TERMS_AND_CONDITIONS;


            // Sits outside the try block, so an exception thrown while reading the user id leaves
            // this method and the OK click handler instead of producing the -1 result.
            CUIFunctions.GetUserId(ref strUserId);
            try
            {
                // A new request object replaces any previous one in the field each time OK is
                // accepted. A second attempt after a failure therefore sends freshly built values.
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                // ASCII encoding turns each character into one byte, and any character outside
                // ASCII becomes '?'. For example, a user id of "AB1" becomes the three bytes 0x41
                // 0x42 0x31.
                m_stRequestStructure.l_btUserId = System.Text.Encoding.ASCII.GetBytes(strUserId);
                // The user key is sent as null, so a handler that reads it has to allow a missing
                // key.
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nSegmentId = -1;
                m_stRequestStructure.l_nInstrumentType = -1;
                // Convert.ToInt16 takes the numeric value of the enum member. A value outside the
                // Int16 range would throw OverflowException, which the catch below turns into -1.
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_TERMS_AND_CONDITIONS);
                // Encodes the domain id with the same ASCII rule as the user id.
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strDomainId);
                // Calls every subscribed handler in subscription order, passing this form, the
                // request and the data set by reference so a handler can replace it. With no
                // subscriber the delegate is null, and the call throws NullReferenceException,
                // which is caught and returns -1.
                m_GetWebServiceData(this, m_stRequestStructure, ref m_objDataSet);
                // Reached only when every handler returned without throwing. Closing here raises
                // FormClosed while the box is ticked, so the closed handler leaves isAgree
                // untouched, and the caller's assignment to true happens after the form is already
                // closed.
                Close();
            }
            catch (Exception)
            {
                // On any failure the form stays open with the box still ticked and OK enabled, so
                // the user can press OK again and resend the request.
                return -1;
            }
            // Zero is the only success value, and the OK click handler compares against exactly
            // that value.
            return 0;
        }

        /// <summary>
        /// Handlers get the sending window, the request and a data set passed by reference, so
        /// whatever a handler stores in that reference ends up in m_objDataSet.
        /// </summary>
        public delegate void GetWebServiceData(object f_objWindow, tagInfoFeedRequestStructure f_stWebRequestStructure, ref System.Data.DataSet f_objDataSet);
        /// <summary>
        /// Backing field for the event. It stays null until the first handler is added and becomes
        /// null again after the last one is removed.
        /// </summary>
        private GetWebServiceData m_GetWebServiceData;
        /// <summary>
        /// The explicit add and remove accessors let every subscription change go through the
        /// locked methods below rather than the compiler's default accessors.
        /// </summary>
        public event GetWebServiceData GetWebServiceDataEvent
        {
            // MethodImplOptions.Synchronized takes a lock on this instance for the whole accessor.
            // Two threads subscribing at once therefore cannot both read the old delegate and lose
            // one of the handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_GetWebServiceData += value;
            }
            // Removing a handler that was never added leaves the delegate unchanged. Removing the
            // last one sets it back to null.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_GetWebServiceData -= value;
            }
        }
        /// <summary>
        /// Holds the last request built by TermsAndConditionsProcessInfo. It is unset until OK is
        /// accepted once.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Defaults to false. It is written by the OK click handler and the closed handler, and
        /// read through IsAgree.
        /// </summary>
        public bool isAgree;
        /// <summary>
        /// Created with the form and passed by reference to every raise of the event, so a handler
        /// may fill it or swap it for another DataSet.
        /// </summary>
        DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// form closed event to check agreement is signed  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmTermsAndConditions_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs however the form was closed, including the title-bar close. If the box is
            // unticked, isAgree is always false. If the box is ticked but the user closed the
            // window without a successful OK, isAgree keeps its previous value, which is false
            // unless an earlier OK succeeded.
            if (m_CheckBoxIAgree.Checked == false)
            {
                isAgree = false;
                Close();
            }
        }
        
        /// <summary>
        /// Checkbox checked changed event to enable or disable to Ok button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_CheckBoxIAgree_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the OK button's enabled state equal to the checkbox state. Unticking after
            // ticking disables OK again, so the OK click's accept branch only runs while the box
            // is ticked.
            if (m_CheckBoxIAgree.Checked == false)
            {
                m_btnOk.Enabled = false;
            }
            else
            {
                m_btnOk.Enabled = true;
            }
        }
    }
}
