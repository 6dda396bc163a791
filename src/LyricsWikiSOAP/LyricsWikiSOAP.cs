namespace iTunesFastForward.LyricsWikiSOAP
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	public delegate void checkSongExistsCompletedEventHandler(object sender, checkSongExistsCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	public delegate void getAlbumCompletedEventHandler(object sender, getAlbumCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	public delegate void getArtistCompletedEventHandler(object sender, getArtistCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	public delegate void getSOTDCompletedEventHandler(object sender, getSOTDCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	public delegate void getSongCompletedEventHandler(object sender, getSongCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	public delegate void getSongResultCompletedEventHandler(object sender, getSongResultCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	public delegate void postAlbumCompletedEventHandler(object sender, postAlbumCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	public delegate void postArtistCompletedEventHandler(object sender, postArtistCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	public delegate void postSongCompletedEventHandler(object sender, postSongCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	public delegate void postSong_flagsCompletedEventHandler(object sender, postSong_flagsCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	public delegate void searchAlbumsCompletedEventHandler(object sender, searchAlbumsCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	public delegate void searchArtistsCompletedEventHandler(object sender, searchArtistsCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	public delegate void searchSongsCompletedEventHandler(object sender, searchSongsCompletedEventArgs e);
}
