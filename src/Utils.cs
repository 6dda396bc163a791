/*
 * Static helpers for fetching web pages, checking a search result, showing error dialogs and
 * stripping HTML tags. SubmitRequestAndGetResponse sends a GET through WebClient or a form POST
 * through HttpWebRequest, returns the body text, and turns any WebException into null.
 * GoogleFeelingLuckyRequest builds on its GET path and also returns null when the page holds the
 * no-match message. Callers therefore see one null for both a network failure and a search with no
 * match.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace iTunesFastForward {
    static class Utils {
        public static string SubmitRequestAndGetResponse( string uri, string args, bool post ) {
            string UserAgent = "Mozilla/5.0 (Windows; U; Windows NT 6.0; en-US; rv:1.8.1.11) Gecko/20071127 Firefox/2.0.0.11";
            string Referer = "http://www.google.com/";
            // On the GET path, args are appended after '?' exactly as given, so they must already
            // be URL-encoded.
            if( !post ) {
                System.Net.WebClient wc = new System.Net.WebClient();
                wc.Headers[System.Net.HttpRequestHeader.UserAgent] = UserAgent;
                wc.Headers[System.Net.HttpRequestHeader.Cookie] = "pass=deleted";
                try {
                    if( args == null )
                        return wc.DownloadString( uri );
                    else
                        return wc.DownloadString( uri + "?" + args );
                } catch( System.Net.WebException ) {
                    // Only WebException is caught; any other exception type reaches the caller.
                    return null;
                }

            } else {
                try {
                    System.Net.HttpWebRequest httpWebRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create( uri );
                    httpWebRequest.Method = "POST";
                    httpWebRequest.ContentType = "application/x-www-form-urlencoded";
                    httpWebRequest.Referer = Referer;
                    httpWebRequest.UserAgent = UserAgent;

                    // A null args makes GetBytes throw ArgumentNullException, which the
                    // WebException catch does not handle, so POST callers must pass a body.
                    byte[] buffer = Encoding.Default.GetBytes( args );
                    // HttpWebRequest needs ContentLength set before the request stream is opened,
                    // and it must equal the byte count written below.
                    httpWebRequest.ContentLength = buffer.Length;
                    System.IO.Stream PostData = httpWebRequest.GetRequestStream();
                    PostData.Write( buffer, 0, buffer.Length );
                    PostData.Close();
                    // The response, its stream and the reader are released even when reading fails.
                    using( System.Net.WebResponse webResponse = httpWebRequest.GetResponse() )
                    using( System.IO.Stream responseStream = webResponse.GetResponseStream() )
                    using( System.IO.StreamReader responseReader = new System.IO.StreamReader( responseStream ) ) {
                        return responseReader.ReadToEnd();
                    }
                } catch( System.Net.WebException ) {
                    return null;
                }
            }
        }

        public static string GoogleFeelingLuckyRequest( string uri ) {
            string pageData = SubmitRequestAndGetResponse( uri, null, false );
            if( pageData == null )
                return null;
            // '.*' does not cross newlines, so the no-match text is found only when it sits on one
            // line of the page.
            if( Regex.IsMatch( pageData, "Your search .* did not match any documents." ) )
                return null;
            else
                return pageData;
        }

        public static void ShowErrorMessage( string text, string title ) {
            MessageBox.Show( text, title, MessageBoxButtons.OK, MessageBoxIcon.Error );
        }


        public static string ClearHTMLTags( string strHTML ) {
            // Each '<' up to the next '>' is removed, so "<b>Hi</b>" becomes "Hi"; a '<' with no
            // later '>' stays, and entities such as "&amp;" are not decoded.
            Regex objRegEx = new Regex( "<[^>]*>", RegexOptions.Singleline | RegexOptions.IgnoreCase );
            return objRegEx.Replace( strHTML, string.Empty );
        }
    }
}
