using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;

namespace ebookbrowser
{
    /// <summary>
    /// This class encapsulates the browser control with 
    /// the feature to post information to a Webservice
    /// how to get the information to the web service may vary
    /// just look at the code to see how the web service may need
    /// the information
    /// the transfer is an automated process via an html form
    /// that gets submitted
    /// 
    /// there are two ways to submit information:
    /// 1) As a TextBlock
    /// 2) As a name value pair
    /// in the case of the TextBlock you just deal with the TextBlock
    /// in the case of the NameValue pair you deal with the wsnvc (WSNVC)
    /// which is a (N)ame(V)alue(C)ollection of items
    /// This can be used independently and can be dealt with properly
    /// 
    /// part of this class is designed to improve your web security
    /// the encryption function isn't like DES or other military-like
    /// security but it is enough to make the average hacker work for
    /// his results. Also there is a the transposition feature, which
    /// shuffles the cards of your text (creating an anagram) so it
    /// cannot be easily reconstructed
    /// 
    /// certain errors are deferred to the webservice (which can work without you knowing)
    /// and other errors are kept here for you to read.
    /// To  understand how errors can be conveyed read the documentation file called:
    /// ErrorsLibDocumentation_and_Examples.zip
    /// it contains documentation and other helpful items to understand how
    /// to deal with errors
    /// </summary>
    internal class SendReceiveWS : BrowserWS
    {
        // generic library
        private obmeNo.GenericLib gen = new obmeNo.GenericLib();
        /// <summary>
        /// Used inside SoftEncrypt when EncryptData is set, and its errors are folded into
        /// srErrorMessage.
        /// </summary>
        private obmeNo.Transposition tran = new obmeNo.Transposition();

        // properties
        private string m_password = string.Empty;
        private string m_username = string.Empty;
        /// <summary>
        /// Never null by default, so ComposeHTMLPage can read Tables.Count without a check; a
        /// caller that assigns null here makes composition throw, and the catch there then leaves
        /// the page empty.
        /// </summary>
        private System.Data.DataSet m_Data = new System.Data.DataSet();
        /// <summary>
        /// Starts empty, so by default no name/value section is written; only a Count above zero
        /// adds the 'nvc' marker and its fields.
        /// </summary>
        private obmeNo.NameValueCategories m_wsnvc = new obmeNo.NameValueCategories();
        private string m_TextBlock = string.Empty;
        private string m_ResultsRAW = string.Empty;
        private string m_ResultsText = string.Empty;
        /// <summary>
        /// Off by default, so every field goes out plain and is only HTML-encoded.
        /// </summary>
        private bool m_encryptData = false;

        // child/derived class properties
        #region Child/Derived Class Properties

        #region Error Properties (3)

        /// <summary>
        /// using the ErrorsLib within a derived class we need to see if any 
        /// errors were generated
        /// </summary>
        public bool HasError { get { return gen.HasError; } }

        /// <summary>
        /// in the case of errors we will want to see the error messages
        /// these messages can occur in any function in the obmeNo directory
        /// make sure to reference each function that you call (sequentially)
        /// to get the many different errors that can occur
        /// </summary>
        public string ErrorMessage { get { return gen.ErrorMessage; } }

        /// <summary>
        /// should you want to write the errors to a text file you can
        /// do it via this function
        /// this function must be reset each time you use an error specific function
        /// for accurate information
        /// </summary>
        public string ErrorLog { set { gen.ErrorLogFile = value; } }

        /// <summary>
        /// All of these HasError, ErrorMessage, and ErrorLog functions
        /// can be reset by calling this function each time you use
        /// another function that does something
        /// </summary>
        public new void ResetErrors() { gen.ResetErrors(); }

        #endregion

        /// <summary>
        /// flag to control whether the data is encrypted
        /// should be defaulted to false, since the encryption
        /// inferses with the encapsulation of properties on most
        /// recieving sides
        /// </summary>
        public bool EncryptData { get { return m_encryptData; } set { m_encryptData = value; } }

        /// <summary>
        /// The password for the web service
        /// this is only sent if the username has been sent
        /// </summary>
        public string Password { get { return m_password; } set { m_password = value; } }

        /// <summary>
        /// The username for the web service
        /// the username must exist to send the password
        /// to the web service
        /// </summary>
        public string Username { get { return m_username; } set { m_username = value; } }

        /// <summary>
        /// The dataset to send to the webservice
        /// each table in the dataset is sent as a table in the web service
        /// each row will delinated into fields and those fields will be sent
        /// to the web service as they are IN ORDER
        /// </summary>
        public System.Data.DataSet Data { get { return m_Data; } set { m_Data = value; } }

        /// <summary>
        /// This is the Name Value Categories Property
        /// This holds the name value categories which will be sent
        /// to the webservice
        /// The name value must be set by using the WSNVC class
        /// in the obmeNo directory of the DataClassGen. Since it is
        /// best to load the wsnvc ArrayList directly from a database
        /// or a xml/ini file then this class name valued pairs are
        /// available here
        /// </summary>
        public obmeNo.NameValueCategories wsnvc { get { return m_wsnvc; } set { m_wsnvc = value; } }

        /// <summary>
        /// This is a straight text Block to sent as a textarea
        /// field to the web service
        /// It is quite often much faster to send packets of
        /// information this way, because the size of each packet is unlimited
        /// and the sending and receiving parties can understand the 
        /// transmitted data
        /// like a csv file, xml file, or simply fielded data in the
        /// case of something very specific
        /// obmeNo directory of the DataClassGen
        /// WSNVC can be very flexible and can be a better way of transfering
        /// data, especially when dealing with the API of another web site.
        /// Additionally many web services will need the WSNVC to be set
        /// to work properly. This will not be the case for all web services
        /// look at the web services to see how they are written to see
        /// what kind of information you will need to send to it
        /// If you send both Data to this class and to the web service
        /// it may take the Data property first
        /// </summary>
        public string TextBlock { get { return m_TextBlock; } set { m_TextBlock = value; } }

        /// <summary>
        /// Since the web browser is very large and has a lot of extra
        /// garbage that probably won't matter to most users of this
        /// class, there are two properties that hold this result information.
        /// srResultsText has the results in straight text if the web service
        /// write straight text to the appropriate output stream
        /// srResultsRAW will store any and all information which comes back
        /// from a web service and can be quite large
        /// This can be used by this application to see any information being
        /// stored on the web server or just for debugging purposes
        /// </summary>
        public string ResultsRAW { get { return RESULTS; } }

        /// <summary>
        /// Since the web browser is very large and has a lot of extra
        /// garbage that probably won't matter to most users of this
        /// class, there are two properties that hold this result information.
        /// srResultsText has the results in straight text if the web service
        /// write straight text to the appropriate output stream
        /// srResultsRAW will store any and all information which comes back
        /// from a web service and can be quite large
        /// This can be used by this application to see any information being
        /// stored on the web server or just for debugging purposes
        /// </summary>
        public string ResultsText { get { return InnerResults; } }

        #endregion

        // base class properties
        #region Base Class Properties

        #region overwritten properties
        // these overwritten properties are being modified to be more
        // transparent. Another approach might be to hide these 
        // properties, but the same net effect is accomplished by renaming
        // them to something else

        /// <summary>
        /// this is an overwritten property
        /// Use this property to see if any errors occurred
        /// it does:
        /// see if this class's base class (BrowserWs) has an error,
        /// as well as the generic library object
        /// This will be true if any errors occurred in either of these
        /// </summary>
        public bool srHasError
        {
            get
            {
                // Reads the base class flag and the generic library only; errors held by the
                // transposition object are not included here, though srErrorMessage shows them.
                return haserror || gen.HasError;
            }
        }

        /// <summary>
        /// This gets all of the error messages that belong to this
        /// class. Since the class structure of this class has three separate places 
        /// that can have errors, 1) the base class (BrowserWS)
        /// 2) the generic library object, and 3) the transposition object
        /// I have decided it is important to pull all of the error messages into one location
        /// </summary>
        public string srErrorMessage
        {
            get
            {
                // Messages are appended in a fixed order (base class, generic library,
                // transposition), each of the first two ending in a newline; the result is empty
                // when none of the three has an error.
                string msg = string.Empty;
                if (haserror)
                {
                    msg += errormessage + "\n";
                }
                if (gen.HasError)
                {
                    msg += gen.ErrorMessage + "\n";
                }
                if (tran.HasErrors)
                {
                    msg += tran.ErrorMessage;
                }
                return msg;
            }
        }

        /// <summary>
        /// this sets a singular error file for all objects contained
        /// within this class. This means the tran object, the base class,
        /// and the GenericLibrary object
        /// </summary>
        public string srErrorLog
        {
            set
            {
                // An empty path is ignored, so the earlier log file stays set on all three objects
                // rather than being cleared.
                if (!gen.IsEmpty(value))
                {
                    // The same path goes to all three objects, so their logs share one file.
                    tran.ErrorLog = value;
                    gen.ErrorLogFile = value;
                    errorLog = value;
                }
            }
        }

        /// <summary>
        /// This does resetting for the classes (with errors) that
        /// can be contained within this class
        /// Thus clears
        /// 1) The base class (BrowserWS)
        /// 2) the generic library object
        /// </summary>
        public void srResetErrors()
        {
            // Only the base class and the generic library are reset; the transposition object
            // keeps its errors, so they still show in srErrorMessage afterwards.
            if (haserror)
            {
                base.ResetErrors();
            }
            if (gen.HasError)
            {
                gen.ResetErrors();
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// This is the default contructor for this class
        /// in this constructor you set the ErrorsLib's calling class name
        /// so that all errors messages, logs, etc. have a name that you can
        /// differentiate your classes with should you be using this same library
        /// in multiple classes
        /// </summary>
        public SendReceiveWS()
        {
            // mark this class name
            gen.CallingClassName = this.Name;
        }

        /// <summary>
        /// This is an overwritten method. Should you want to extend the process
        /// of send/receive then you will want to overwrite this process
        /// The process works like this:
        /// Construct the Content
        /// modify the URL as needed if need be
        /// starting the browser
        /// </summary>
        public override void Initialize()
        {
            // since we are sending data to a web service
            // just compose the content property with the
            // appropriate output and the URL
            string msg = ComposeHTMLPage();
            // An empty page means either nothing was set to send or composition failed; in both
            // cases the browser is never started, and the send is marked done at once.
            if (!gen.IsEmpty(msg))
            {
                // The URL is cleared only after ComposeHTMLPage has already written it into the
                // form action, so the target address is still in the page; the page itself is then
                // loaded from Content.
                URL = string.Empty;
                Content = msg;
                // since we need to initialize the 
                // base class (BrowseWS) we must
                // polymorphically call it, and this
                // will initialize the browser control
                base.Initialize();
            }
            else
            {
                // Callers waiting on IsDone are released even though nothing was posted; HasError
                // tells an empty request apart from a failure.
                IsDone = true;
            }
        }

        /// <summary>
        /// This encrypts a value based upon the two possible choices
        /// the caller may or may not opt for encryption
        /// the result is html encoded so it can be placed in the form
        /// </summary>
        /// <param name="Text"></param>
        /// <returns></returns>
        private string SoftEncrypt(string Text)
        {
            // On empty input, or with encryption off, the text passes through unchanged and only
            // the HTML encoding below applies.
            string item = Text; // set to string input
            try
            {
                if (!gen.IsEmpty(item) && m_encryptData)
                {
                    item = tran.SoftEncrypt(item);
                }
            }
            catch (Exception e)
            {
                // A failed encryption is logged and the untouched input is still encoded and
                // returned, so that field goes out in plain text instead of stopping the page.
                gen.SetErrors(e, "SoftEncrypt", false);
            }
            // Encoding is needed because every value is placed inside a single-quoted attribute or
            // a textarea; a quote or an angle bracket in the data would otherwise break the form
            // markup.
            return System.Net.WebUtility.HtmlEncode(item);
        }

        /// <summary>
        /// This compiles the valid html page to the point that it can be automatically submitted
        /// </summary>
        /// <returns></returns>
        private string ComposeHTMLPage()
        {
            string msg = string.Empty;
            try
            {
                #region variables
                // Stays false unless at least one section writes a field; it decides whether any
                // page is returned at all.
                bool hasBody = false;

                string dq = gen.CharToString(34); // double quote char
                // The page begins with the XHTML 1.0 Transitional doctype; the head is left empty.
                string html = "<!DOCTYPE html PUBLIC " + dq + " -//W3C//DTD XHTML 1.0 Transitional//EN" + dq + " " + dq + "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd" + dq + "><html><head></head><body>";

                // The action is taken from URL at this moment, so URL must be set before
                // Initialize clears it.
                string form = "\r\n            <form id='cForm' method='post' target='_self' action='" + this.URL + "'>";

                #region data variables

                string table = string.Empty;
                string tables = string.Empty;
                string table_tables_delim = string.Empty;
                string tag = string.Empty;
                string table_field_delim = string.Empty;
                string fields = string.Empty;
                string field_value = string.Empty;
                string row = string.Empty;

                #endregion

                #region wsnvc variables

                string categories = string.Empty;
                System.Collections.ArrayList catArray = new ArrayList();

                string names = string.Empty;
                System.Collections.ArrayList nameArray = new ArrayList();

                string values = string.Empty;

                #endregion

                #endregion

                #region user/password header fields

                if (!gen.IsEmpty(Username))
                {
                    hasBody = true;
                    // Both fields are written only when a username is present; a password set
                    // without a username is never sent.
                    form += "<input type='hidden' name='username' value='" + SoftEncrypt(this.m_username) + "'>";
                    form += "<input type='hidden' name='password' value='" + SoftEncrypt(this.m_password) + "'>";
                }

                #endregion

                #region data/input fields

                if (this.m_Data.Tables.Count > 0)
                {
                    hasBody = true;
                    // This flag tells the receiver that the tables, table_N and row fields follow.
                    form += "<input type='hidden' name='dataset' value='true'>";
                    // get the table names
                    tables = string.Empty;
                    table_tables_delim = string.Empty;
                    for (int i = 0; i < this.m_Data.Tables.Count; i++)
                    {
                        if (i > 0)
                        {
                            // The delimiter is empty before the first name and "|" after it, so no
                            // leading bar appears: tables "A" and "B" give "A|B". A bar inside a
                            // table name cannot be told apart from the separator.
                            table_tables_delim = "|";
                        }
                        tables += table_tables_delim + this.m_Data.Tables[i].TableName;
                    }
                    // The list of table names goes out once; each table then also gets its own
                    // table_N field.
                    form += "<input type='hidden' name='tables' value='" + SoftEncrypt(tables) + "'>";
                    // start collecting the tables and their fields
                    for (int i = 0; i < this.m_Data.Tables.Count; i++)
                    {
                        DataTable dt = this.m_Data.Tables[i];
                        // Tables are tagged by position, so table_0 is the first table in the
                        // DataSet.
                        tag = "table_" + i.ToString();
                        table = dt.TableName;
                        form += "<input type='hidden' name='" + tag + "' value='" + SoftEncrypt(table) + "'>";

                        // get the fields of the table
                        fields = string.Empty;
                        table_field_delim = string.Empty;
                        for (int j = 0; j < dt.Columns.Count; j++)
                        {
                            DataColumn dc = dt.Columns[j];
                            if (j > 0)
                            {
                                table_field_delim = "|";
                            }
                            // Column names are joined the same way, so columns Id and Name give
                            // "Id|Name".
                            fields += table_field_delim + dc.ColumnName;
                        }
                        // Every table writes a field with the same name 'Fields', so the receiver
                        // sees one entry per table in form order rather than a keyed entry.
                        form += "<input type='hidden' name='Fields' value='" + SoftEncrypt(fields) + "'>";

                        for (int j = 0; j < this.m_Data.Tables[i].Rows.Count; j++)
                        {
                            DataRow dr = this.m_Data.Tables[i].Rows[j];
                            row = string.Empty;
                            for (int k = 0; k <= dr.ItemArray.GetUpperBound(0); k++)
                            {
                                // A DBNull cell gives an empty string through ToString.
                                field_value = dr.ItemArray.GetValue(k).ToString();
                                // The row field name is row then column index, so row 2, column 0
                                // is "2_0". The indexes restart for every table, so the receiver
                                // can only tell which table a row belongs to by its place in the
                                // form.
                                string row_data = "<input type='hidden' name='" + j.ToString() + "_" + k.ToString() + "' value='" + SoftEncrypt(field_value) + "'>";
                                row += row_data;
                            }
                            if (!gen.IsEmpty(row))
                            {
                                // A "<br>" goes before each row's fields; a table with no columns
                                // gives empty rows, and these are skipped.
                                form += "<br>" + row;
                            }
                        }
                    }
                }

                #endregion

                #region name value field

                // Categories and names are sorted before output, so the field order is fixed for
                // the same data whatever order the items were added in.
                if (this.m_wsnvc.Count > 0)
                {
                    hasBody = true;
                    form += "<input type='hidden' name='nvc' value='true'>";
                    // we can find out how many categories exist
                    // to loop thru the categories
                    catArray = this.m_wsnvc.GetUniqueCategories();
                    // now for the sake of coding standards
                    // lets sort the catarray
                    catArray.Sort();
                    // now lets make the catarray into the categories list
                    categories = gen.ArrayListToString(catArray, ",");
                    // and compose the HTML version and send it back
                    form += "<input type='hidden' name='categories' value='" + SoftEncrypt(categories) + "'>";
                    // we can loop thru categories
                    for (int i = 0; i < catArray.Count; i++)
                    {
                        // we can find out how many names exist per category and loop thru them
                        nameArray = this.m_wsnvc.GetUniqueNames(catArray[i].ToString());
                        // after building we can sort the arraylist
                        nameArray.Sort();
                        // we can then convert the arraylist to the scsv for the names list
                        names = gen.ArrayListToString(nameArray, ",");
                        // and compose the HTML version and send it back
                        form += "<input type='hidden' name='names' value='" + SoftEncrypt(names) + "'>";
                        // we can loop thru names
                        for (int j = 0; j < nameArray.Count; j++)
                        {
                            // using the index and tstrings collection

                            // queue up the search tool to find
                            // combinatorial sets of category and names
                            System.Collections.ArrayList names_tstrings = new ArrayList();

                            // first set the name to col1
                            obmeNo.SearchTypes catItem = new obmeNo.SearchTypes();
                            // Two EXACTLY criteria, one for the category and one for the name,
                            // pick out the items for this category/name pair.
                            catItem.SearchType = obmeNo.NameValueCategories.GetItemTypes.byCategory;
                            catItem.SearchTypeSearch = obmeNo.SearchTypes.GetSearchTypes.AbsoluteMatch;
                            catItem.SearchValue = catArray[i].ToString();
                            names_tstrings.Add(catItem);


                            // next set the value to val1
                            obmeNo.SearchTypes valueItem = new obmeNo.SearchTypes();
                            valueItem.SearchType = obmeNo.NameValueCategories.GetItemTypes.byName;
                            valueItem.SearchTypeSearch = obmeNo.SearchTypes.GetSearchTypes.AbsoluteMatch;
                            valueItem.SearchValue = nameArray[j].ToString();
                            names_tstrings.Add(valueItem);

                            // next search using the Index property and the tstrings list
                            ArrayList indexes = this.m_wsnvc.GetSearchIndexes(names_tstrings);

                            // if there are any combinations of it we need to set the 
                            // values=
                            // this says that there are values in a a value list of multiple entries
                            if (indexes.Count > 0)
                            {

                                // now take the list of indexes we just found
                                // so we can set the item name
                                ArrayList valueList = indexes;

                                // we can then convert the arraylist to the scsv for the names list
                                values = gen.ArrayListToString(valueList, ",");

                                // and compose the HTML version and send it back
                                form += "<input type='hidden' name='values' value='" + SoftEncrypt(values) + "'>";

                                // we can loop thru names_tstrings
                                for (int k = 0; k < valueList.Count; k++)
                                {
                                    // we can setup the item composite for output
                                    // by looping thru the found value records on the first index
                                    // and use the second index to set the value name
                                    // to start the name we need the actual category
                                    // so we will want to find the category of this value
                                    // we can translate the stings "c_n_v" to an array of integers
                                    string item_identifier = i.ToString() + "_" + j.ToString() + "_" + k.ToString();

                                    // next we need to know the value of the item from the collection
                                    // converting it from a string to an int
                                    int int_index = gen.GetNumber(valueList[k]);
                                    // then using the value of the index of that value
                                    // we can retreive that value from the collection
                                    obmeNo.NameValueCategory returnItem = this.m_wsnvc.GetItemByIndex(int_index);
                                    // and then resolve the value of the name value pair
                                    string returnValue = returnItem.Value.ToString();

                                    // and now compose it into the HTML version
                                    string tvalue = "<input type='hidden' name='" + item_identifier + "' value='" + SoftEncrypt(returnValue) + "'>";
                                    // Values are sent one field per item, so duplicates under the
                                    // same name stay as separate fields.
                                    form += tvalue;
                                }
                            }
                        }
                    }
                }

                #endregion

                #region textblock field

                if (!gen.IsEmpty(this.m_TextBlock))
                {
                    hasBody = true;
                    // The text block goes out as a textarea named 'content' after all the other
                    // sections; HTML encoding keeps a "</textarea>" inside the text from closing
                    // it early.
                    form += "<textarea name='content'>" + SoftEncrypt(this.m_TextBlock) + "</textarea>";
                }

                #endregion

                // Without any section the method returns an empty string, and Initialize takes
                // that as nothing to send.
                if (hasBody)
                {
                    // now that we have the entire message composed we can include it
                    // as a full block with the body, head, html and form pieces
                    msg += html + form;
                    // The script runs as the page loads and submits the form at once, so the post
                    // happens with no user action; it finds the form by the id set on it above.
                    msg += "</form><script language='javascript'>\r\n                            var theForm = document.forms('cForm');\r\n                            theForm.submit();\r\n                    </script></body></html>";
                }
            }
            catch (Exception e)
            {
                // Any exception leaves msg empty, since msg is only filled in the last step; the
                // error is logged and Initialize then marks the send as done.
                gen.SetErrors(e, "ComposeHTMLPage", false);
            }
            // Returns either the whole page or an empty string, never a part of one.
            return msg;
        }
    }
}
