<html><body>
<table><tr><td>TSS</td></tr></table>
<table id="outer-body"><tr><td></td><td></td><td></td><td></td><td>
<form><input type="text" name="loginusername"><input type="password" name="loginpassword"><input type="submit" id="submit"></form>
</td></tr></table>
</body></html>
