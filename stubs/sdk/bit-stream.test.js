// Stands in for the FIT SDK file bit-stream.test.js.
