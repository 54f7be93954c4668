using System;
using System.Collections;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using obmeNo;

namespace ebookbrowser
{
	/// <summary>
	/// Library of HTMLDoc entries kept in insertion order in one list. An element is a position in
	/// that list and changes when items are removed. An ID is the entry's own number and stays with
	/// the entry. Errors are recorded through the HasError and ErrorMessage properties rather than
	/// thrown.
	/// </summary>
	public class HTMLDocs: IEnumerable
	{
		//private
		private ArrayList HD = new ArrayList();
		private GenericLib gen = new GenericLib();
		private FilesLib FIL = new FilesLib();
		private HTMLDocElements hElements = new HTMLDocElements();
		private int m_CurrentElement = -1;
		//public enum
		public enum CategorizeBy { Date, BaseURL, Title}
		public enum GetNamesTypes { UniqueNames, ALL};
		public enum GetNamesValuesTypes { ALL, ValueExistIn, StartsWith};
		public enum GetDropDownListTypes { URL, Name};
		public enum GetListOrderTypes { Ascending, Descending};
		public enum GetListTypes { AbsoluteMatch, ExistIn, StartsWith};
		public enum GetListReturnTypes { NameURL, URLURL};
		public enum ItemValueTypes { ByTitle, ByURL, ByName, ByBaseURL};
		public enum GetHTMLDocsTypes { AbsoluteMatch, ExistIn, StartsWith};
		public enum TreeviewTypes { History, Favorites, Library, Bookmarks, Search, Unknown};
		public enum InsertTypes { OverWrite, InsertWithNewID};
		public enum AddHTMLDocTypes
		{
			byID,
			byURL,
			byWindowHandle,
			byFirstWHThenURL,
			byHandleByURLByID,
			byHandleByIDByURL,
			byIDbyHandlebyURL,
			byURLbyIDbyHandle
		}
		//public property CurrentElement
		public int CurrentElement
		{
			get { return m_CurrentElement; }
			set { m_CurrentElement = value; }
		}
		/// <summary>
		/// property count, gets count of number of HTMLDoc items
		/// </summary>
		public int Count
		{
			get { return HD.Count; }
		}
		//public property HasError
		public Boolean HasError
		{
			get { return gen.HasError; }
		}
		public String ErrorMessage
		{
			get { return gen.ErrorMessage; }
		}
		/// <summary>
		///gets a new id or documents element value
		/// </summary>
		/// <returns>int:a new id or documents element value</returns>
		public int GetNewID()
		{
			// Every call uses up an ID even if the caller then drops it, so the IDs that end up in
			// the list can have gaps. IDs read from a file are in use already and are passed over.
			int id = hElements.GetNewHDID();
			while (GetElementByID(id) >= 0)
				id = hElements.GetNewHDID();
			return id;
		}
		/// <summary>
		/// resets the object
		/// </summary>
		public void Reset()
		{
			HD.Clear();
			// Clears the entries only. The ID counter in hElements is not reset, so new IDs
			// continue upward from the last one issued.
			GC.Collect();
		}
		public void ResetErrors()
		{
			gen.ResetErrors();
		}
		/// <summary>
		/// adds an item, since no parameter of name or baseUrl are given, it will use the HTMLDocument.Title and HTMLDocument.BaseUrl
		/// </summary>
		/// <param name="HDoc">HtmlDocument</param>
		public void Add(HtmlDocument HDoc)
		{
			this.Add(HDoc, HDoc.Title, "");
		}
		/// <summary>
		/// adds an item, since no baseUrl was given, it will attempt to figure it out from the HtmlDocument
		/// </summary>
		/// <param name="HDoc">HtmlDocument</param>
		/// <param name="Name">string,name this document will be known as in library</param>
		public void Add(HtmlDocument HDoc, String Name)
		{
			this.Add(HDoc, Name, "");
		}
		/// <summary>
		/// adds an HtmlDocument as an HTMLDoc
		/// </summary>
		/// <param name="HDoc">HtmlDocument</param>
		/// <param name="Name">string that will be the Name of the HtmlDocument</param>
		/// <param name="BaseURL">string passed as the BaseURL, it will cause the method to figure it out from the url in HtmlDocument, returns an empty string if its not of the HTML or HTTP protocol or BaseURL returns an empty string</param>
		public void Add(HtmlDocument HDoc, String Name, String BaseURL)
		{
			// A null document adds nothing. Otherwise the base URL comes from the page's URL
			// unless one is passed in, and the name is kept only when it is not empty.
			if(!gen.IsEmpty(HDoc))
			{
				HTMLDoc tmp = new HTMLDoc();
				tmp.HtmlPage = HDoc;
				if(gen.IsEmpty(BaseURL)&&!gen.IsEmpty(HDoc.Url.ToString()))
				{
					tmp.BaseURL = tmp.GetBaseURL(HDoc.Url.ToString());
				}
				else if(!gen.IsEmpty(BaseURL))
				{
					tmp.BaseURL = BaseURL.Trim();
				}
				if(!gen.IsEmpty(Name))
				{
					tmp.Name = Name;
				}
				// Any ID at or below zero is set to -1 so that AddHTMLDoc will assign a new ID.
				if(gen.IsEmpty(tmp.ID)||tmp.ID <= 0)
					{
						tmp.ID = -1;
					}
				AddHTMLDoc(tmp);
				
			}
		}
		//public method
		/// <summary>
		/// public method: adds a new item or replaces an existing item
		/// </summary>
		/// <param name="HDoc">HTMLDoc</param>
		public void AddHTMLDoc(HTMLDoc HDoc)
		{
			AddHTMLDoc(HDoc, AddHTMLDocTypes.byURL);
		}
		/// <summary>
		/// public method: adds a new item or replaces an existing item
		/// </summary>
		/// <param name="HDoc">HTMLDoc</param>
		/// <param name="aType">AddHTMLDocTypes</param>
		/// <returns></returns>
		public int AddHTMLDoc(HTMLDoc HDoc, AddHTMLDocTypes aType)
		{
			int iRetVal = -1;
			if(HDoc.ID <= 0)
				HDoc.ID = GetNewID();
			//if ID still 0 we cannot overwrite
			if(HDoc.ID <= 0 && aType == AddHTMLDocTypes.byID)
				aType = AddHTMLDocTypes.byURL;
			//get the right element based on InsertType
			switch(aType)
			{
				case AddHTMLDocTypes.byID:
					if(HDoc.ID > 0)
						iRetVal = GetElementByID(HDoc.ID);
					break;
				case AddHTMLDocTypes.byURL:
					iRetVal = GetElementbyURL(HDoc.URL);
					break;
				case AddHTMLDocTypes.byWindowHandle:
					// The window handle is read from the "window"/"windowhandle" property and
					// compared with the same property on each stored entry.
					iRetVal = GetElementbyWindowHandle(HDoc.Properties.GetItemValueByCategoryName("window", "windowhandle"));
					break;
				case AddHTMLDocTypes.byFirstWHThenURL:
					iRetVal = GetElementbyWindowHandle(HDoc.Properties.GetItemValueByCategoryName("window", "windowhandle"));
					//if invalid then
					if(!IsValidElement(iRetVal))
						iRetVal = GetElementbyURL(HDoc.URL);
					break;
				case AddHTMLDocTypes.byHandleByIDByURL:
					iRetVal = GetElementbyWindowHandle(HDoc.Properties.GetItemValueByCategoryName("window", "windowhandle"));
					//if invalid then
					if(!IsValidElement(iRetVal))
					{
						iRetVal = GetElementByID(HDoc.ID);
						if(!IsValidElement(iRetVal))
							iRetVal = GetElementbyURL(HDoc.URL);
					}
					break;
				case AddHTMLDocTypes.byHandleByURLByID:
					iRetVal = GetElementbyWindowHandle(HDoc.Properties.GetItemValueByCategoryName("window", "windowhandle"));
					//if invalid then
					if(!IsValidElement(iRetVal))
					{
						iRetVal = GetElementbyURL(HDoc.URL);
						//if invalid then
						if(!IsValidElement(iRetVal))
							iRetVal = GetElementByID(HDoc.ID);
					}
					break;
				case AddHTMLDocTypes.byIDbyHandlebyURL:
					iRetVal = GetElementByID(HDoc.ID);
					//if invalid then
					if(!IsValidElement(iRetVal))
					{
						iRetVal = GetElementbyWindowHandle(HDoc.Properties.GetItemValueByCategoryName("window", "windowhandle"));
						//if invalid then
						if(!IsValidElement(iRetVal))
							iRetVal = GetElementbyURL(HDoc.URL);
					}
					break;
				case AddHTMLDocTypes.byURLbyIDbyHandle:
					iRetVal = GetElementbyURL(HDoc.URL);
					//if invalid then
					if(!IsValidElement(iRetVal))
					{
						iRetVal = GetElementByID(HDoc.ID);
						//if invalid then
						if(!IsValidElement(iRetVal))
							iRetVal = GetElementbyWindowHandle(HDoc.Properties.GetItemValueByCategoryName("window", "windowhandle"));
					}
					break;
			}
			Boolean IsInserted = false;
			//if iRetVal is valid container for HTMLDoc
			if(IsValidElement(iRetVal))
			{
				//if new keep passed id
				if(HDoc.ID<=0)
					HDoc.ID = GetNewID();
				//remove the object at this element
				HD.RemoveAt(iRetVal);
				HD.Insert(iRetVal, HDoc);
				IsInserted = true;
			}
			//if not inserted
			if(!IsInserted)
			{
				//if new keep passed id
				if(HDoc.ID<=0)
					HDoc.ID = GetNewID();
				HD.Add(HDoc);
			}
			return HDoc.ID;
		}
		/// <summary>
		/// public method: 
		/// </summary>
		/// <returns></returns>
		public ArrayList GetALLItems()
		{
			// Returns the live internal list, not a copy, so changes the caller makes affect the
			// library directly.
			return HD;
		}
		/// <summary>
		/// public method: 
		/// </summary>
		/// <param name="Element"></param>
		/// <param name="gType"></param>
		/// <returns></returns>
		public Object GetItemValueByElement(int Element, HTMLDoc.FieldsTypes gType)
		{
			Object oRetVal = null;
			try
			{
				if(IsValidElement(Element))
				{
					//get the item of HTMLDoc
					HTMLDoc HDoc = GetItemByElement(Element, false);
					if(!gen.IsEmpty(HDoc))
					{
						switch(gType)
						{
							case HTMLDoc.FieldsTypes.ID:
								oRetVal = HDoc.ID;
								break;
							case HTMLDoc.FieldsTypes.HtmlPage:
								oRetVal = HDoc.HtmlPage;
								break;
							case HTMLDoc.FieldsTypes.Name:
								oRetVal = HDoc.Name;
								break;
							case HTMLDoc.FieldsTypes.URL:
								oRetVal = HDoc.URL;
								break;
							case HTMLDoc.FieldsTypes.BaseURL:
								oRetVal = HDoc.BaseURL;
								break;
							case HTMLDoc.FieldsTypes.CreateDate:
								oRetVal = HDoc.CreateDate;
								break;
							case HTMLDoc.FieldsTypes.CreateDateTime:
								oRetVal = HDoc.CreateDateTime;
								break;
							case HTMLDoc.FieldsTypes.Delete:
								oRetVal = HDoc.Delete;
								break;
						}
					}
				}
			}
			catch(Exception e)
			{
				gen.SetErrors(e, "GetItemValueByElement");
			}
			return oRetVal;
		}
		/// <summary>
		/// public method: returns protocol not including the colon
		/// </summary>
		/// <param name="URL">String</param>
		/// <returns></returns>
		public string GetProtocol(String URL)
		{
			string sRetVal = URL.Trim();
			try
			{
				if(!gen.IsEmpty(sRetVal))
				{
					int index = sRetVal.IndexOf(":");
					//we must have at least 3 characters since http is 4 characters but we don't want
					//to pinpoint the colon from http://
					if(index > 3)
					{
						sRetVal = sRetVal.Substring(0, index);
					}
				}
			}
			catch(Exception e)
			{
				gen.SetErrors(e, "GetProtocol");
			}
			return sRetVal;
		}
		/// <summary>
		/// public method: 
		/// </summary>
		/// <param name="winHND"></param>
		/// <returns></returns>
		public int GetElementbyWindowHandle(String winHND)
		{
			int iRetVal = -1;
			for(int i=0; i<HD.Count; i++)
			{
				HTMLDoc tmp = (HTMLDoc)HD[i];
				String tmp_winHnd = 
					tmp.Properties.GetItemValueByCategoryName("window", "windowhandle");
				if(gen.IsDuplicate(tmp_winHnd, winHND))
				{
					iRetVal = i;
					break;
				}
			}
			return iRetVal;
		}
		/// <summary>
		/// public method: 
		/// </summary>
		/// <param name="URL"></param>
		/// <returns></returns>
		public int GetElementbyURL(String URL)
		{
			int iRetVal = -1;
			for(int i=0; i<HD.Count; i++)
			{
				HTMLDoc tmp = (HTMLDoc)HD[i];
				if(gen.IsDuplicate(tmp.URL, URL))
				{
					iRetVal = i;
					break;
				}
			}
			return iRetVal;
		}
		/// <summary>
		/// public method, gets an HTMLDocument by URL
		/// </summary>
		/// <param name="URL">string:the url</param>
		/// <param name="ForCurrentDisplay">boolean: true or false,
		/// true if this HTMLDoc is to be displayed, otherwise false</param>
		/// <returns>HtmlDocument</returns>
		public HtmlDocument GetItemByURL(String URL, Boolean ForCurrentDisplay)
		{
			HtmlDocument hDoc = GetNewHTMLDocument();
			foreach(HTMLDoc hdoc in HD)
			{
				if(gen.IsDuplicate(hdoc.URL, URL))
				{
					hDoc = hdoc.HtmlPage;
					break;
				}
			}
			return hDoc;
		}
		/// <summary>
		/// public method, get an array list of Title and URLs
		/// </summary>
		/// <param name="byValue">string or empty string,
		/// valid:byValue can be empty or any character, if not
		/// empty then grType will be used to filter out non matches</param>
		/// <param name="grType">NUMBER, it is one of the following:
		/// 1. NUMBER = 0 for UniqueNames Name and Value of HTMLDoc.Name and
		/// HTMLDoc.URL
		/// 2. NUMBER = 1 for ALL List of Name and value of HTMLDoc.Name and
		/// HTMLDoc.URL</param>
		/// <param name="vType">NUMBER, is one of the followin:
		///		1. NUMBER = 0 for applies to any grType, ALL values to be included
		///		2. NUMBER = 1 for applies to any grType, Values to be include if they
		 ///    match any Name values in byValue
		 ///    3. NUMBER = 2 for applies to any grType, Values to be included if
		 ///    they start with the value of the byValue string
		/// </param>
		/// <returns>returns a NameValue Pairs</returns>
		public NameValuePairs GetNames(String byValue, GetNamesTypes gType, GetNamesValuesTypes vType)
		{
			NameValuePairs pRetVal = new NameValuePairs();
			try
			{
				Boolean IsEmpty = gen.IsEmpty(byValue);
				switch(gType)
				{
					case GetNamesTypes.ALL:
						foreach(HTMLDoc item in HD)
						{
							//GetNamesValueTypes
							if(!IsEmpty)
							{
								switch(vType)
								{
									case GetNamesValuesTypes.ALL:
										pRetVal.Add(item.Name, item.URL);
										break;
									case GetNamesValuesTypes.ValueExistIn:
										if(gen.ExistIn(item.Name, byValue))
											pRetVal.Add(item.Name, item.URL);
										break;
									case GetNamesValuesTypes.StartsWith:
										if(item.Name.ToLower().StartsWith(byValue.ToLower()))
											pRetVal.Add(item.Name, item.URL);
										break;
								}	
							}
							else //IS EMPTY
							{
								pRetVal.Add(item.Name, item.URL);
							}
						}
						break;
					case GetNamesTypes.UniqueNames:
						NameValuePairs tmpNames = new NameValuePairs();
						for(int i=0; i<HD.Count; i++)
						{
							HTMLDoc tmpHD = (HTMLDoc)HD[i];
							String name = tmpHD.Name;
							if(!gen.IsEmpty(name))
							{
								Boolean AreUnique = true;
								foreach(NameValuePair item in tmpNames)
								{
									if(gen.IsDuplicate(item.Name, name))
									{
										AreUnique = false;
										break;
									}
								}
								if(AreUnique)
								{
									// The value stores the list position so the URL of the first
									// entry with this name can be looked up in the second pass.
									tmpNames.Add(name, i);
								}
							}
						}
						//get the url
						
						foreach(NameValuePair item in tmpNames)
						{
							String name = item.Name;
							//get the url from the HTMLDoc retaining value in 'i'
							int i = (int)item.Value;
							HTMLDoc tmpHD = (HTMLDoc)HD[i];
							if(!IsEmpty)
							{
								switch(vType)
								{
									case GetNamesValuesTypes.ALL:
										pRetVal.Add(name, tmpHD.URL);
										break;
									case GetNamesValuesTypes.ValueExistIn:
										if(gen.ExistIn(name, byValue))
											pRetVal.Add(name, tmpHD.URL);
										break;
									case GetNamesValuesTypes.StartsWith:
										if(name.ToLower().StartsWith(byValue.ToLower()))
											pRetVal.Add(name, tmpHD.URL);
										break;
								}	
							}
							else //IS EMPTY
							{
								pRetVal.Add(name, tmpHD.URL);
							}
						}
						break;
				}
			}
			catch(Exception e)
			{
				gen.SetErrors(e, "GetNames");
			}
			return pRetVal;
		}
		
		/// <summary>
		/// public method, gets an HTMLDocument by Title
		/// </summary>
		/// <param name="Title">string:the Title</param>
		/// <returns>HtmlDocument</returns>
		public HtmlDocument GetItemByTitle(String Title)
		{
			HtmlDocument hDoc = GetNewHTMLDocument();
			foreach(HTMLDoc hdoc in HD)
			{
				HtmlDocument page = hdoc.HtmlPage;
				// The comparison is exact and case-sensitive. An entry with no HtmlPage throws
				// here, and that exception is not caught in this method.
				if(page.Title.CompareTo(Title) == 0)
				{
					hDoc = page;
					break;
				}
			}
			return hDoc;
		}
		/// <summary>
		/// subroutine
		/// </summary>
		/// <returns></returns>
		private HtmlDocument GetNewHTMLDocument()
		{
			return null;
		}
		//get item by index or element
		/// <summary>
		/// gets an HTML Document based on the passed element
		/// </summary>
		/// <param name="Element">Number</param>
		/// <returns>htmlDocument</returns>
		public HtmlDocument GetItemByElement(int Element)
		{
			HtmlDocument tmp = null;
			HTMLDoc hDoc = GetItemByElement(Element, true);
			if(!gen.IsEmpty(hDoc))
				tmp = hDoc.HtmlPage;
			return tmp;
		}
		public HTMLDoc GetItemByID(int ID)
		{
			int element = GetElementByID(ID);
			// An unknown ID gives element -1, which returns null.
			return GetItemByElement(element, false);
		}
		/// <summary>
		/// gets an HTMLDocument by element number
		/// </summary>
		/// <param name="Element">number:valid element number</param>
		/// <param name="setCurrentElement">boolean:true or false, if passed element is valid, sets the
		/// CurrentElement property to the passed element, as a result the 'CurrentElement' propery holds the disply
		/// position of the last displayed page</param>
		/// <returns></returns>
		public HTMLDoc GetItemByElement(int Element, Boolean setCurrentElement)
		{
			HTMLDoc hRetVal = null;
			if(IsValidElement(Element))
			{
				hRetVal = (HTMLDoc)HD[Element];
				if(setCurrentElement)
				{
					this.m_CurrentElement = Element;
				}
			}
			return hRetVal;
		}
		/// <summary>
		/// public method, returns an element number for a given ID
		/// </summary>
		/// <param name="ID">long:valid ID for which to return an HTMLDocuument</param>
		/// <returns>number or index, -1: not found or error</returns>
		public int GetElementByID(int ID)
		{
			int iRetVal = -1;
			try
			{
				for(int i=0; i<HD.Count; i++)
				{
					HTMLDoc hDoc = (HTMLDoc)HD[i];
					//if found then 
					if(hDoc.ID == ID)
					{
						iRetVal = i;
						break;//exit loop
					}
				}
			}
			catch(Exception e)
			{
				gen.SetErrors(e, "GetElementByID");
			}
			return iRetVal;
		}
		/// <summary>
		/// public method, removes an Item By ID
		/// </summary>
		/// <param name="ID">long:an id for an item to remove</param>
		public void RemoveItemByID(int ID)
		{
			// IDs at or below zero are ignored, because AddHTMLDoc never leaves a stored entry
			// with such an ID.
			if(ID > 0)
			{
				int element = GetElementByID(ID);
				//if valid, remove it
				if(IsValidElement(element))
				{
					HD.RemoveAt(element);
				}
			}
		}
		/// <summary>
		/// public method, removes all items in ArrayList
		/// </summary>
		public void RemoveALL()
		{
			try
			{
				for(int i=HD.Count-1; i > -1; i--)
				{
					HD.RemoveAt(i);
				}
			}
			catch{}
		}
		/// <summary>
		/// public method, deletes an item by item
		/// </summary>
		/// <param name="ID">number:valid number</param>
		public void DeleteItemByID(int ID)
		{
			int element = GetElementByID(ID);
			if(element >= 0)
			{
				HTMLDoc hDoc = GetItemByElement(element, false);
				hDoc.Delete = true;//mark that this object will be deleted
			}
		}
		/// <summary>
		/// gets an HTML LinK string <a> . . . </a>, from a web page based on the
		/// scan arguments
		/// </summary>
		/// <param name="hDoc">HTMLDocument:a valid HTMLDocument</param>
		/// <param name="hTagName">string is presumed to be the Links TAG_NAME</param>
		/// <param name="TextValue">Innerhtml (HTML) text value to match in order to
		/// retrieve the  href (location) of the link <a tag></param>
		/// <returns>string: a valid HTML SrcElement <a> . . . </a> html string or empty string</returns>
		public String GetLink(HtmlDocument hDoc, String hTagName, String TextValue)
		{
			String sRetVal = String.Empty;
			try
			{
				HtmlElementCollection links = hDoc.Links;
				foreach(HtmlElement item in links)
				{
					sRetVal = String.Empty;
					if(gen.IsDuplicate(hTagName, item.TagName) &&
						gen.IsDuplicate(TextValue, item.InnerText))
					{
						String str = item.InnerHtml;
						DialogResult dlgResults = MessageBox.Show("Does this link look correct?\r\n"+ str , "CORRECT (y/n)?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						if(dlgResults == DialogResult.Yes)
						{
							sRetVal = str;
						}
					}
					if(!gen.IsEmpty(sRetVal))
						break;
				}
			}
			catch(Exception e)
			{
				gen.SetErrors(e, "GetLink");
			}
			return sRetVal;
		}
		/// <summary>
		/// method returns an element based on ItemValues
		/// </summary>
		/// <param name="ItemValue">string: HTMLDoc ItemValue to find</param>
		/// <param name="iType">ENUM: ItemValueTypes.ByTitle,.ByURL, .ByName, .ByBaseURL</param>
		/// <returns>Element of HD array: or -1: not valid</returns>
		public int GetElementByItemValue(String ItemValue, ItemValueTypes iType)
		{
			int iRetVal = -1;
			for(int i=0; i<HD.Count; i++)
			{
				HTMLDoc HDoc = GetItemByElement(i, false);
				switch(iType)
				{
					case ItemValueTypes.ByTitle:
						HtmlDocument hDoc = HDoc.HtmlPage;
						if(gen.IsDuplicate(ItemValue, hDoc.Title))
							iRetVal = i;
						break;
					case ItemValueTypes.ByURL:
						HtmlDocument hDoc1 = HDoc.HtmlPage;
						if(gen.IsDuplicate(ItemValue, hDoc1.Url.ToString()))
							iRetVal = i;
						break;
					case ItemValueTypes.ByName:
						if(gen.IsDuplicate(ItemValue, HDoc.Name))
							iRetVal = i;
						break;
					case ItemValueTypes.ByBaseURL:
						if(gen.IsDuplicate(ItemValue, HDoc.BaseURL))
							iRetVal = i;
						break;
				}
				if(iRetVal > -1)
					break;
			}
			return iRetVal;
		}
		//is valid element
		/// <summary>
		/// public method, returns a boolean value of true or false, true
		/// indicates that the element is within range of the HD, so its a
		/// valid element
		/// </summary>
		/// <param name="Element"></param>
		/// <returns></returns>
		public Boolean IsValidElement(int Element)
		{
			Boolean bRetVal = false;
			//check bounds
			if(Element >= 0 && Element < HD.Count)
				bRetVal = true;
			return bRetVal;
		}
		/// <summary>
		/// read ini file of HTMLDocs
		/// </summary>
		/// <param name="ConfigFileName">string as full path</param>
		public void ReadINI(String ConfigFileName)
		{
			ReadINI(ConfigFileName, false);
		}
		/// <summary>
		/// Loads entries from the text format that WriteINI produces. Each entry opens with a
		/// "{name}" line, followed by key=value lines. The lines between "//&gt;" and "//&gt;&gt;"
		/// are properties, and other lines starting with "//" are skipped. Exceptions are recorded
		/// and then cleared at once, so a caller cannot see a read failure through HasError.
		/// </summary>
		public void ReadINI(string ConfigFileName, bool ClearItems)
		{
			int iEl = -1;
			String currentLine = String.Empty;
			
			try
			{
				if (FIL.FileExist(ConfigFileName))
				{
					if (ClearItems)
						this.RemoveALL();
                    //write an object of hdoc
                    //{small:identity}<CR:>
                    //ID=number<CR:>
                    //URL=string<CR:>
                    //BrowserType=ENUM<CR:>
                    //CreateDate=sting<CR:>
                    //CreateDateTime=string<CR:>
                    //CreateTime=string<CR:>
                    //BaseURL=string<CR:>
                    //property<CR:>.................<CR:>
                    //No property comments until end < end of Item, such that this object is complete
                    String commentIndicator = "//";
                    String startIndicator = "//>";
                    String stopIndicator = "//>>";
                    String attributeID = String.Empty;
					Boolean haveStartTag = false;
					Boolean itemEnded = true, propertyKeyFound = true;
					Boolean IsDeleted = false;
					HTMLDoc iDoc = new HTMLDoc();
					ArrayList arryTmp = new ArrayList();
					ArrayList configItem = FIL.ReadFile(ConfigFileName);
					if (configItem.Count > 0)
					{
						iEl = 0;
						for (; iEl < configItem.Count; iEl++)
						{
							String configData = configItem[iEl] as String;
							currentLine = configData;
							//process if not blank
							if (!gen.IsEmpty(configData) && configData.Length >= commentIndicator.Length)
							{
								//WE NEED TO KNOW WHEN PROPERTIES END AND ITEM ENDS
								//this means we are at the end identifier: "//>>"
								if (configData.StartsWith(stopIndicator) && !IsDeleted && haveStartTag != false)
								{
									//we are ending, because "//>>",
									haveStartTag = false;
									//add the property since its an item thats done
									if (!propertyKeyFound)
									{
										//write the array to file to use the FIL.ReadNameValueCategoriesFromFile
										String fN = FIL.GetUniqueFileName("", "tmp");
										if (FIL.WriteFile(fN, FilesLib.WriteFileTypes.Overwrite, arryTmp))
										{
											iDoc.Properties = FIL.ReadNameValueCategoriesFromFile(fN);
											propertyKeyFound = true;
											FIL.DeleteFile(fN);
										}
									}
								} //WE NEED TO KNOW WHEN START "//>" is here or if we are ending
									//no matter where in file TAG is "//>" indicating a start
								else if (configData.StartsWith(startIndicator) && !IsDeleted && !haveStartTag)
								{
									haveStartTag = true;
									//reset anything
									arryTmp = new ArrayList();
								}
								else if (!configData.StartsWith(commentIndicator)) //not a comment, just process
								{
									// A "{...}" line starts a new entry. An entry still open from
									// before is added by URL first, because a "//>>" line does not
									// close it.
									if (configData.StartsWith("{") && configData.EndsWith("}"))
									{
										//if we are still assigning property with no end indicator//>>
										if (!itemEnded && !IsDeleted)
										{
											//write item: its a new label name now
											AddHTMLDoc(iDoc);							
											itemEnded = true;
										}
										IsDeleted = false;
										haveStartTag = false;
										iDoc = new HTMLDoc();
										String nm = configData.Replace("{", "").Replace("}", "").Trim();
										iDoc.Name = gen.GetDefaultValue(nm, "blank");
										itemEnded = false;
										propertyKeyFound = false;
									}
									else if (haveStartTag)
									{
										//collect strings in arrayList
										arryTmp.Add(configData);
									}
									else if (configData.IndexOf("=") > 0) //assignment
									{
										//split it
										String[] config = gen.SplitOnce(configData, "=", GenericLib.SplitOnceTypes.FromLeft);
										if (!gen.IsEmpty(config[0]))
										{
											try
											{
												switch (config[0].Trim().ToLower())
												{
													case "id":
														int tmpID = gen.GetNumber(config[1]);
														//id must be unique so lets check
														if (GetElementByID(tmpID) < 0)
															iDoc.ID = tmpID;
														break;
													case "url":
														if (!gen.IsEmpty(config[1]))
															iDoc.URL = config[1];
														else
															IsDeleted = true;
														break;
													case "browsertype":
														if (!gen.IsEmpty(config[1]))
															iDoc.BrowserType = GetBrowserType(config[1]);
														else
															IsDeleted = true;
														break;
													case "createdate":
														if (gen.IsEmpty(config[1]))
															continue;
														iDoc.CreateDate = config[1];
														break;
													case "createdatetime":
														if (gen.IsEmpty(config[1]))
															continue;
														// DateTime.Parse uses the current culture. A value
														// it cannot read throws, and the empty catch below
														// skips just that line.
														iDoc.CreateDateTime = DateTime.Parse(config[1]);
														break;
													case "createtime":
														if (gen.IsEmpty(config[1]))
															continue;
														iDoc.CreateTime = config[1];
														break;
													case "baseurl":
														if (!gen.IsEmpty(config[1]))
															iDoc.BaseURL = config[1];
														break;
												}
											}
											catch
											{
											}
										}
									}
								}//end else//process
							}//end if generic library is not empty
						}//end for
						//write item
						if (!itemEnded)
						{
							//write item: its a new label name now
							AddHTMLDoc(iDoc, AddHTMLDocTypes.byID);						
							itemEnded = true;
						}
					}
				}
			}
			catch (Exception e)
			{
				String str =
					e.Message + FIL.CR + "reading file: " +
					ConfigFileName + FIL.CR + " at line #: " + iEl.ToString() + FIL.CR +
					"data was: " + currentLine;
				gen.SetErrors(new Exception(str), "ReadINI");
				gen.ResetErrors();
			}
		}
		/// <summary>
		/// write an INI File
		/// </summary>
		/// <param name="ConfigFileName">string as path to new INI File</param>
		/// <returns>true or false, true indicates ini file exist</returns>
		public Boolean WriteINI(String ConfigFileName)
		{
			try
			{
				this.RemoveDeletedItems();
				if (FIL.FileExist(ConfigFileName))
				{
					FIL.DeleteFile(ConfigFileName);
				}
				if (HD.Count > 0)
				{
					for (int i = 0; i < HD.Count; i++)
					{
						HTMLDoc iDoc = (HTMLDoc)HD[i];
                        //write an object of hdoc
                        //{small:identity}<CR:>
                        //ID=number<CR:>
                        //URL=string<CR:>
                        //BrowserType=ENUM<CR:>
                        //CreateDate=sting<CR:>
                        //CreateDateTime=string<CR:>
                        //CreateTime=string<CR:>
                        //BaseURL=string<CR:>
                        //property<CR:>.................<CR:>
                        //No property comments until end < end of Item, such that this object is complete
                        String  iItem = String.Empty;
                        iItem = iItem + "{" + gen.GetDefaultValue(iDoc.Name, "blank") + "}" + FIL.CR;
                        iItem = iItem + "ID=" + iDoc.ID + FIL.CR;
                        iItem = iItem + "URL=" + iDoc.URL + FIL.CR;
                        iItem = iItem + "BrowserType=" + iDoc.BrowserType.ToString() + FIL.CR;
                        iItem = iItem + "CreateDate=" + iDoc.CreateDate + FIL.CR;
                        // CreateDateTime is written with the current culture's format, and ReadINI
                        // parses it back with that same culture.
                        iItem = iItem + "CreateDateTime=" + iDoc.CreateDateTime + FIL.CR;
                        iItem = iItem + "CreateTime=" + iDoc.CreateTime + FIL.CR;
                        iItem = iItem + "BaseURL=" + iDoc.BaseURL + FIL.CR;
                        iItem = iItem + "//> begin properties" + FIL.CR;
                        FIL.WriteFile(ConfigFileName, FilesLib.WriteFileTypes.Append, iItem);
                        //write properties through array
                        String arryFileName = FIL.GetUniqueFileName("", "tmp");
                        if(FIL.WriteNameValueCategoriesToFile(arryFileName, iDoc.Properties, true))
                        {
                            if(FIL.FileExist(arryFileName))
                            {
                                //append file to this existing file
                                String dat = FIL.ReadFile(arryFileName, FIL.CR);
                                if(!gen.IsEmpty(dat))
                                    FIL.WriteFile(ConfigFileName, FilesLib.WriteFileTypes.Append, dat);
                                FIL.DeleteFile(arryFileName);//delete temp config file
                            }
                        }
                        iItem = "//>> end properties" + FIL.CR;
                        iItem = iItem + "//theend// written last: " + DateTime.Now.ToString() + FIL.CR;
                        FIL.WriteFile(ConfigFileName, FilesLib.WriteFileTypes.Append, iItem);
					}
				}
			}
			catch(Exception e)
			{
				gen.SetErrors(e, "WriteINI");
			}
			return FIL.FileExist(ConfigFileName);
		}
		public NameValueCategories GetHTMLDocs()
		{
			return GetHTMLDocs(CategorizeBy.BaseURL, "", false);
		}
		/// <summary>
		/// method: gets a category of HTMLDocs
		/// </summary>
		/// <param name="cType">ENUM: CategorizeBy.Date,BaseURL, Title</param>
		/// <param name="byValue">string: '' or any string value to base the categorization onto</param>
		/// <param name="IncludeReadingTags">boolean: true or false</param>
		/// <returns>NamValueCategories</returns>
		public NameValueCategories GetHTMLDocs(CategorizeBy cType, String byValue, Boolean IncludeReadingTags)
		{
			return GetHTMLDocs(cType, byValue, IncludeReadingTags, GetHTMLDocsTypes.AbsoluteMatch);
		}
		/// <summary>
		/// public method: 
		/// </summary>
		/// <param name="cType"></param>
		/// <param name="byValue"></param>
		/// <param name="IncludeReadingTags"></param>
		/// <returns></returns>
		public NameValueCategories GetHTMLDocs(CategorizeBy cType, String byValue, Boolean IncludeReadingTags, GetHTMLDocsTypes gType)
		{
			NameValueCategories cRetVal = new NameValueCategories();
			try
			{
				Boolean locAdded = false;
				foreach(HTMLDoc item in HD)
				{
					locAdded = false;
					//if (not deleted & url is not empty
					if(!gen.IsEmpty(item.URL) && !item.Delete)
					{
						
						String url = item.URL;
						//BaseURL
						String burl = gen.GetDefaultValue(item.BaseURL, item.GetBaseURL(url));
						String nm = gen.GetDefaultValue(item.Name, "unknown");
						//protocl
						NameValueCategory nvcItem = new NameValueCategory();
						switch (cType)
						{
							case CategorizeBy.BaseURL:
								if(!gen.IsEmpty(byValue))
								{
									switch(gType)
									{
										case GetHTMLDocsTypes.AbsoluteMatch:
											if(gen.IsDuplicate(byValue, burl))
											{
												nvcItem.Category = burl;
												locAdded = true;
											}
											break;
										case GetHTMLDocsTypes.ExistIn:
											{
												if(gen.ExistIn(burl, byValue))
												{
													nvcItem.Category = burl;
													locAdded = true;
												}
											}
											break;
										case GetHTMLDocsTypes.StartsWith:
											if(burl.ToLower().StartsWith(byValue.ToLower()))
											{
												nvcItem.Category = burl;
												locAdded = true;
											}
											break;
									}
								} //else
								else
								{
									locAdded = true;
									nvcItem.Category = burl;
								}
								break;
							case CategorizeBy.Date:
								if (!gen.IsEmpty(byValue))
								{
									
									switch(gType)
									{
										case GetHTMLDocsTypes.AbsoluteMatch:
											DateTime tmp_BaseDate, tmp_ItemDate;
											// Both dates are parsed with the current culture. If
											// either fails to parse, the whole method exits into
											// the catch.
											tmp_BaseDate = DateTime.Parse(byValue);//base date from user's arg
											tmp_ItemDate = DateTime.Parse(item.CreateDate);//create date of HTMLDoc
											//get today's date formatted string as mm/dd/yyyy from user's arg value
											if(tmp_BaseDate.Equals(tmp_ItemDate))
											{
												locAdded = true;
												nvcItem.Category = item.CreateDate;
											}
											break;
										case GetHTMLDocsTypes.ExistIn:
											if(gen.ExistIn(item.CreateDate, byValue))
											{
												locAdded = true;
												nvcItem.Category = item.CreateDate;
											}
											break;
										case GetHTMLDocsTypes.StartsWith:
											if(item.CreateDate.StartsWith(byValue))
											{
												locAdded = true;
												nvcItem.Category = item.CreateDate;
											}
											break;
									}
								}
								else
								{
									locAdded = true;
									nvcItem.Category = item.CreateDate;
								}
								break;
							case CategorizeBy.Title:
								// An entry with no name, or with an empty byValue, is included and
								// grouped by base URL instead of by name.
								if (!gen.IsEmpty(byValue) && !gen.IsDuplicate(nm, "unknown"))
								{
									switch(gType)
									{
										case GetHTMLDocsTypes.AbsoluteMatch:
											if(gen.IsDuplicate(byValue, nm))
											{
												locAdded = true;
												nvcItem.Category = nm;
											}
											break;
										case GetHTMLDocsTypes.ExistIn:
											if(gen.ExistIn(nm, byValue))
											{
												locAdded = true;
												nvcItem.Category = nm;
											}
											break;
										case GetHTMLDocsTypes.StartsWith:
											if(nm.ToLower().StartsWith(byValue.ToLower()))
											{
												locAdded = true;
												nvcItem.Category = nm;
											}
											break;
									}
								}
								else
								{
									locAdded = true;
									nvcItem.Category = burl;
								}
								break;
						}
						if(locAdded)
						{
							nvcItem.Name = gen.GetDefaultValue(item.Name, GetTitle(burl));
							//no matter if edited or not, there is always a name and a url, it would
							//be that the editing is of screwed up nature, causing the item to display
							//no page to display, so if this is the case, we are not displaying its link
							if(!gen.IsDuplicate("no page to display", nvcItem.Name))
							{
								if(gen.IsEmpty(item.HtmlPage))
								{
									//URL
									nvcItem.Value = nvcItem.Name;
								}
								else
								{
									//URL
									nvcItem.Value = item.HtmlPage.Title.Trim();
								}
								//PROTOCOL
								nvcItem.AddProperty("URL", "Protocol", GetProtocol(url), item.ID);
								//PAGESMARKED
								nvcItem.AddProperty("links", "ID", item.ID.ToString(), item.ID);
								//READINGTAGS
								if(IncludeReadingTags)
								{
									nvcItem.AddProperty("ReadingTags", "StartTag", 
									    item.Properties.GetItemValueByCategory("StartTag", NameValueCategories.GetItemValueTypes.ReturnName),
									    item.ID);
									nvcItem.AddProperty("ReadingTags", "StopTag", 
									    item.Properties.GetItemValueByCategory("StopTag", NameValueCategories.GetItemValueTypes.ReturnName),
									    item.ID);
									nvcItem.AddProperty("ReadingTags", "NextPageTag", 
									    item.Properties.GetItemValueByCategory("NextPageTag", NameValueCategories.GetItemValueTypes.ReturnName),
									    item.ID);
								}
								nvcItem.XPathLink = url;
								cRetVal.Add(nvcItem);
							}
						}
					}
				}
			}
			catch(Exception e)
			{
				gen.SetErrors(e, "GetHTMLDocs");
			}
			return cRetVal;
		}
		/// <summary>
		/// public method: returns a string of the BaseURL excluding the protocol
		/// </summary>
		/// <param name="BaseURL"></param>
		/// <returns></returns>
		public String GetTitle(String BaseURL)
		{
			String sRetVal = BaseURL.Trim();
			if(!gen.IsEmpty(sRetVal))
			{
				String protocol = GetProtocol(sRetVal);
				if(!gen.IsEmpty(protocol))
				{
					sRetVal = sRetVal.Replace(protocol + ":", "");
				}
				sRetVal = sRetVal.Replace("/", "");
			}
			return sRetVal;
		}
		/// <summary>
		/// public method, removes items marked as deleted
		/// </summary>
		public void RemoveDeletedItems()
		{
			// Runs backwards so that RemoveAt does not shift entries that have not yet been
			// checked.
			for(int i=HD.Count-1; i > -1; i--)
			{
				HTMLDoc hTmp = (HTMLDoc)HD[i];
				if(hTmp.Delete)
					HD.RemoveAt(i);
			}
		}
		/// <summary>
		/// method returns CategorizeBy enum type based on the string arg:
		/// "date" 'CASE INSENSITIVE, anything else gives BaseURL
		/// </summary>
		/// <param name="gCat">string</param>
		/// <returns>ENUM: CategorizeBy.BaseURL, or CategorizeBy.Date</returns>
		public CategorizeBy GetCategorizeBy(String gCat)
		{
			CategorizeBy cRetVal = CategorizeBy.BaseURL;
			if (!gen.IsEmpty(gCat) && gen.IsDuplicate(gCat, "date"))
			{
				cRetVal = CategorizeBy.Date;
			}
			return cRetVal;
		}
		/// <summary>
		/// gets a treeview of HTMLDocs
		/// </summary>
		/// <param name="gForm">TemplateTreeBrowserForm:a valid treeview</param>
		/// <param name="tType">TreeViewType: ENUM</param>
		/// <param name="cType">CategorizeBy ENUM:CategorizeBy.BaseURL, CategorizeBy.Date</param>
		public void GetTreeView(TemplateTreeBrowserForm gForm, TreeviewTypes tType, CategorizeBy cType)
		{
			try
			{
				if(!gen.IsEmpty(gForm))
				{
					TreeView gTreeView = gForm.treeView1;
					if (!gen.IsEmpty(gTreeView))
					{
						//remove items marked for deletion
						RemoveDeletedItems();
						gTreeView.Nodes.Clear();
						gTreeView.BeginUpdate();
						TreeNode tNode = new TreeNode();
						switch(tType)
						{
							case TreeviewTypes.History:
								tNode = gTreeView.Nodes.Add("HISTORY");
								break;
							case TreeviewTypes.Favorites:
								tNode = gTreeView.Nodes.Add("FAVORITES");
								break;
							case TreeviewTypes.Library:
								tNode = gTreeView.Nodes.Add("LIBRARIES");
								break;
							case TreeviewTypes.Bookmarks:
								tNode = gTreeView.Nodes.Add("BOOKMARKS");
								break;
							case TreeviewTypes.Search:
								tNode = gTreeView.Nodes.Add("SEARCH");
								break;
						}
						NameValueCategories nvc = GetHTMLDocs(cType, "", false);
						if (nvc.Count > 0)
						{
							ArrayList uniqueCategories = nvc.GetUniqueCategories();
							uniqueCategories.Sort();
							if (cType == CategorizeBy.Date)
							{
								// Date categories are sorted as dates and then reversed, so the
								// newest day comes first.
								uniqueCategories = gen.SortAsDateTime(uniqueCategories);
								//sort descending
								uniqueCategories.Reverse();
							}
							foreach (String itm in uniqueCategories)
							{
								if(!gen.IsEmpty(itm))
								{
									ArrayList byCategory = new ArrayList();
									SearchTypes SearchCategory = new SearchTypes();
									SearchCategory.SearchType =
										NameValueCategories.GetItemTypes.byCategory;
									SearchCategory.SearchValue = itm;
									byCategory.Add(SearchCategory);
									ArrayList indexes = nvc.GetSearchIndexes(byCategory);
									//now do the search using the above array of categries of
									//specified to retrieve only exact categories equal to our search
									if (indexes.Count > 0)
									{
										TreeNode parentNode =
											tNode.Nodes.Add(itm);
										for (int i = 0; i < indexes.Count; i++)
										{
											int indx = int.Parse(indexes[i].ToString());
											NameValueCategory tmp1 = nvc.GetItemByIndex(indx);
											// The first item in each category sets the parent
											// node's text: the name for base URL, the long date
											// for date, and otherwise the category text itself.
											if (i == 0)
											{
												String nm = "[category]" + tmp1.Category;
												switch (cType)
												{
													case CategorizeBy.BaseURL:
														parentNode.Text = tmp1.Name;
														break;
													case CategorizeBy.Date:
														parentNode.Text = DateTime.Parse(tmp1.Category).ToLongDateString();
														break;
												}
												parentNode.Tag = nm;
											}
											//just add one above element for the display
											String nm1 = gen.GetDefaultValue(tmp1.Value.ToString(), tmp1.XPathLink);
											String url = gen.GetDefaultValue(nm1, "unknown");
											TreeNode trNode = parentNode.Nodes.Add(url);
											trNode.ToolTipText = tmp1.XPathLink;
											// Each child node's tag holds the entry ID, taken from
											// the "ID" property that GetHTMLDocs adds.
											trNode.Tag = tmp1.GetPropertyValueByName("ID");
										}
									}
								}
							}
						}
						gTreeView.EndUpdate();
						gForm.PutContextMenuToTreeView();
						gTreeView.HotTracking = true;
						gTreeView.Scrollable = true;
						gTreeView.ShowNodeToolTips = false;
						gTreeView.ShowPlusMinus = true;
						gTreeView.ShowRootLines = true;
						gTreeView.SelectedNode = tNode;
					}
				}
			}
			catch(Exception e)
			{
				gen.SetErrors(e, "GetTreeView");
			}
		}
		/// <summary>
		/// method, gets a ComboBox containing URLs from HTMLDocs, limited to
		/// 15 results since history tends to get very big very fast
		/// </summary>
		/// <returns></returns>
		public ComboBox GetDropDownList(GetDropDownListTypes gType)
		{
			return this.GetDropDownList(gType, 15);
		}
		/// <summary>
		/// public method, returns a comboBox based on the passed args
		/// </summary>
		/// <param name="MaxItems"></param>
		/// <returns></returns>
		public ComboBox GetDropDownList(GetDropDownListTypes gType, int MaxItems)
		{
			ComboBox dRetVal = new ComboBox();
			try
			{
				int mx = MaxItems;
				//available upto max only
				if (mx >= this.HD.Count)
				{
					mx = this.HD.Count;
				}
				//get values
				for (int i = 0; i < mx; i++)
				{
					HTMLDoc hDoc = (HTMLDoc)this.HD[i];
					switch (gType)
					{
						case GetDropDownListTypes.Name:
							if (!gen.IsEmpty(hDoc.Name))
							{
								dRetVal.Items.Add(hDoc.Name);
							}
							break;
						case GetDropDownListTypes.URL:
							if (!gen.IsEmpty(hDoc.URL))
							{
								dRetVal.Items.Add(hDoc.URL);
							}
							break;
					}
				}
			}
			catch (Exception e)
			{
				gen.SetErrors(e, "GetDropDownList");
			}
			return dRetVal;
		}
		public NameValuePairs GetList(GetListReturnTypes grType, GetListOrderTypes gType)
		{
			return this.GetList(grType, gType, 15);
		}
		/// <summary>
		/// method: gets an array list containing NameValuePairs of HTMLDoc for display purposes
		/// </summary>
		/// <param name="MaxItems">number: total number maxes out at the highest number of the array.
		/// WHEN NUMBER IS = 0 then ALL ITEMS ARE RETURNED.  The rule of thumb for this number is that
		/// 45 is the greatest amount of items that can be allowed since most history items are over
		/// populated</param>
		/// <param name="gType">ordering type which sorts ascending or descending</param>
		/// <returns>ArrayList containing a NameValuePair (Name, URL (address of the HTMLDoc))</returns>
		public NameValuePairs GetList(GetListReturnTypes grType, GetListOrderTypes gType, int MaxItems)
		{
			// An empty byValue means no filter is applied.
			return this.GetList(grType, gType, MaxItems, String.Empty, GetListTypes.AbsoluteMatch);
		}
		/// <summary>
		/// method: gets an array list containing NameValuePairs of HTMLDoc for display purposes
		/// </summary>
		/// <param name="grType">ENUM GetListReturnTypes determines how the values of NameValuePairs
		/// as QueryName and QueryValue will be related to as Name/Value respectively
		/// </param>
		/// <param name="gType">ENUM GetListOrderTypes determines ordering as Ascending or Descending</param>
		/// <param name="MaxItems">NUMBER, MaxItems is the total number of items to be retunred:
		/// if 0 all items are returned, if greater than the actually available items then all items
		/// are returned</param>
		/// <param name="byValue">STRING, the value to match with gvType ENUM. A value of empty or ALL is
		/// acceptable as a type: by default the value is an empty string</param>
		/// <param name="gvType">ENUM, GetListTypes, the search/select paramater as we pass by value.
		/// 1. GetListTypes.AbsoluteMatch, expects at return all values on the current map will match exactly with the Value
		/// 2. GetListTypes.ExistIn, all values on the current map will contain the value
		/// 3. GetListTypes.StartsWith, all values on the current map will start with the value</param>
		/// <returns>NameValuePairs</returns>
		public NameValuePairs GetList(GetListReturnTypes grType, GetListOrderTypes gType, int MaxItems, String byValue, GetListTypes gvType)
		{
			NameValuePairs n_VPElements = new NameValuePairs();
			try
			{
				//find out if the user has passed an empty value
				Boolean IsEmpty = gen.IsEmpty(byValue);
				//at this point we should have the correct max items
				//for example, IF MaxItems = 0 THEN show ALL,
				//IF MaxItems > exsiting items we should show all
				if (MaxItems <= 0)
				{
					MaxItems = this.HD.Count;
				}
				else if (MaxItems > 0 && MaxItems > this.HD.Count)
				{
					MaxItems = this.HD.Count;
				}
				//if a value exist
				//get NVP list of Title URLs
				for (int i = 0; i < MaxItems; i++)
				{
					HTMLDoc tmp = (HTMLDoc)this.GetItemByElement(i, false);
					//make sure the Name and URL are not empty
					//how much if OUR HISTORY is big could take forever
					if (!gen.IsEmpty(tmp.Name) && !gen.IsEmpty(tmp.URL))
					{
						NameValuePair tmpNVP = new NameValuePair();
						//what type of Return Types have we
						switch (grType)
						{
							//NVP Name is tmp.Name
							//NVP Value is tmp.URL
							case GetListReturnTypes.NameURL:
								if (!IsEmpty)//we need to get the other specified arguments
								{
									switch (gvType)
									{
										case GetListTypes.AbsoluteMatch:
											if (gen.IsDuplicate(tmp.Name, byValue))
											{
												tmpNVP.Name = tmp.Name;
												tmpNVP.Value = tmp.URL;
											}
											break;
										case GetListTypes.ExistIn:
											if (gen.ExistIn(tmp.Name, byValue))
											{
												tmpNVP.Name = tmp.Name;
												tmpNVP.Value = tmp.URL;
											}
											break;
										case GetListTypes.StartsWith:
											//get the lower case strings, to see if general strings
											//match
											if (tmp.Name.ToLower().StartsWith(byValue.ToLower()))
											{
												tmpNVP.Name = tmp.Name;
												tmpNVP.Value = tmp.URL;
											}
											break;
									}
								}
								else //empty so just use all values
								{
									tmpNVP.Name = tmp.Name;
									tmpNVP.Value = tmp.URL;
								}
								
								break;
							//NVP Name = tmp.URL
							//NVP Value = tmp.URL
							case GetListReturnTypes.URLURL:
								//just use the entire item for both
								tmpNVP.Name = tmp.URL;
								tmpNVP.Value = tmp.URL;
								break;
						}//end switch
						// Added even when the filter rejected the entry, which leaves a pair with
						// empty Name and Value. URLURL ignores byValue altogether.
						n_VPElements.Add(tmpNVP);
					}//end if
				}//end for
				if (n_VPElements.Count > 0)
				{
					if (gType == GetListOrderTypes.Ascending)
						n_VPElements.Sort(NameValuePairs.SortFieldTypes.byName, NameValuePairs.SortTypes.Ascending);
					else //descending
						n_VPElements.Sort(NameValuePairs.SortFieldTypes.byName, NameValuePairs.SortTypes.Descending);
				}
			}
			catch (Exception e)
			{
				gen.SetErrors(e, "GetList");
			}
			return n_VPElements;
		}
		/// <summary>
		/// method: returns a BrowserType depending on the parameter
		/// </summary>
		/// <param name="BrowserType">String:
		/// 1. Bookmarks
		/// 2. Browser
		/// 3. Favorites
		/// 4. History
		/// 5. Search
		/// 6. TextBox
		/// 7. Unknown
		/// 8. Library
		/// All in CASE INSENSITIVE</param>
		/// <returns>HTMLDocsTypes:
		/// 1. HTMLDocsTypes.Bookmarks
		/// 2. HTMLDocsTypes.Browser
		/// 3. HTMLDocsTypes.Favorites
		/// 4. HTMLDocsTypes.History
		/// 5. HTMLDocsTypes.Library
		/// 5. HTMLDocsTypes.Search
		/// 6. HTMLDocsTypes.TextBox
		/// 7. HTMLDocsTypes.Unknown</returns>
		public HTMLDoc.HTMLDocsTypes GetBrowserType(String BrowserType)
		{
			HTMLDoc.HTMLDocsTypes hRetVal = HTMLDoc.HTMLDocsTypes.undefined;
			try
			{
				if (!gen.IsEmpty(BrowserType))
				{
					if (gen.IsDuplicate(BrowserType, HTMLDoc.HTMLDocsTypes.Bookmarks.ToString()))
					{
						hRetVal = HTMLDoc.HTMLDocsTypes.Bookmarks;
					}
					else if (gen.IsDuplicate(BrowserType, HTMLDoc.HTMLDocsTypes.Browser.ToString()))
					{
						hRetVal = HTMLDoc.HTMLDocsTypes.Browser;
					}
					else if (gen.IsDuplicate(BrowserType, HTMLDoc.HTMLDocsTypes.Favorites.ToString()))
					{
						hRetVal = HTMLDoc.HTMLDocsTypes.Favorites;
					}
					else if (gen.IsDuplicate(BrowserType, HTMLDoc.HTMLDocsTypes.History.ToString()))
					{
						hRetVal = HTMLDoc.HTMLDocsTypes.History;
					}
					else if (gen.IsDuplicate(BrowserType, HTMLDoc.HTMLDocsTypes.Library.ToString()))
					{
						hRetVal = HTMLDoc.HTMLDocsTypes.Library;
					}
					else if (gen.IsDuplicate(BrowserType, HTMLDoc.HTMLDocsTypes.Search.ToString()))
					{
						hRetVal = HTMLDoc.HTMLDocsTypes.Search;
					}
					else if (gen.IsDuplicate(BrowserType, HTMLDoc.HTMLDocsTypes.TextBox.ToString()))
					{
						hRetVal = HTMLDoc.HTMLDocsTypes.TextBox;
					}
				}
			}
			catch (Exception e)
			{
				gen.SetErrors(e, "GetBrowserType");
			}
			return hRetVal;
		}
		#region IEnumerable Members

		public IEnumerator GetEnumerator()
		{
			// Enumerates over a copy of the list, so the library can change during a foreach
			// without the enumerator throwing.
			return new ArrayList(HD).GetEnumerator();
		}

		#endregion
	}
}
