// Stands in for the FIT SDK file utils-memo-glob.test.js.
