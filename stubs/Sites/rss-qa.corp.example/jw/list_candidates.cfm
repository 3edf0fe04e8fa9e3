<html><body>
<a href="logout2.cfm">Log Off RSS</a>
</body></html>
