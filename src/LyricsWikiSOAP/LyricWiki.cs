namespace iTunesFastForward.LyricsWikiSOAP
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Web.Services.WebServiceBindingAttribute(Name="LyricWikiBinding", Namespace="urn:LyricWiki")]
	public partial class LyricWiki : System.Web.Services.Protocols.SoapHttpClientProtocol {

		public LyricWiki() {
			string urlSetting = System.Configuration.ConfigurationManager.AppSettings["LyricWikiUrl"];
			if ((urlSetting != null)) {
				this.Url = urlSetting;
			}
			else {
				this.Url = "http://lyricwiki.org/server.php";
			}
		}

		[System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:LyricWiki#checkSongExists", RequestNamespace="urn:LyricWiki", ResponseNamespace="urn:LyricWiki")]
		[return: System.Xml.Serialization.SoapElementAttribute("return")]
		public bool checkSongExists(string artist, string song) {
			object[] results = this.Invoke("checkSongExists", new object[] {
						artist,
						song});
			return ((bool)(results[0]));
		}

		[System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:LyricWiki#getSong", RequestNamespace="urn:LyricWiki", ResponseNamespace="urn:LyricWiki")]
		[return: System.Xml.Serialization.SoapElementAttribute("return")]
		public LyricsResult getSong(string artist, string song) {
			object[] results = this.Invoke("getSong", new object[] {
						artist,
						song});
			return ((LyricsResult)(results[0]));
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:LyricWiki")]
	public partial class LyricsResult {

		private string artistField;

		private string songField;

		private string lyricsField;

		public string artist {
			get {
				return this.artistField;
			}
			set {
				this.artistField = value;
			}
		}

		public string song {
			get {
				return this.songField;
			}
			set {
				this.songField = value;
			}
		}

		public string lyrics {
			get {
				return this.lyricsField;
			}
			set {
				this.lyricsField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class checkSongExistsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

		internal checkSongExistsCompletedEventArgs(System.Exception exception, bool cancelled, object userState) :
				base(exception, cancelled, userState) {
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class getAlbumCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

		internal getAlbumCompletedEventArgs(System.Exception exception, bool cancelled, object userState) :
				base(exception, cancelled, userState) {
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class getArtistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

		internal getArtistCompletedEventArgs(System.Exception exception, bool cancelled, object userState) :
				base(exception, cancelled, userState) {
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class getSOTDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

		internal getSOTDCompletedEventArgs(System.Exception exception, bool cancelled, object userState) :
				base(exception, cancelled, userState) {
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class getSongCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

		internal getSongCompletedEventArgs(System.Exception exception, bool cancelled, object userState) :
				base(exception, cancelled, userState) {
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class getSongResultCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

		internal getSongResultCompletedEventArgs(System.Exception exception, bool cancelled, object userState) :
				base(exception, cancelled, userState) {
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class postAlbumCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

		internal postAlbumCompletedEventArgs(System.Exception exception, bool cancelled, object userState) :
				base(exception, cancelled, userState) {
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class postArtistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

		internal postArtistCompletedEventArgs(System.Exception exception, bool cancelled, object userState) :
				base(exception, cancelled, userState) {
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class postSongCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

		internal postSongCompletedEventArgs(System.Exception exception, bool cancelled, object userState) :
				base(exception, cancelled, userState) {
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class postSong_flagsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

		internal postSong_flagsCompletedEventArgs(System.Exception exception, bool cancelled, object userState) :
				base(exception, cancelled, userState) {
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class searchAlbumsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

		internal searchAlbumsCompletedEventArgs(System.Exception exception, bool cancelled, object userState) :
				base(exception, cancelled, userState) {
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class searchArtistsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

		internal searchArtistsCompletedEventArgs(System.Exception exception, bool cancelled, object userState) :
				base(exception, cancelled, userState) {
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class searchSongsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

		internal searchSongsCompletedEventArgs(System.Exception exception, bool cancelled, object userState) :
				base(exception, cancelled, userState) {
		}
	}
}
