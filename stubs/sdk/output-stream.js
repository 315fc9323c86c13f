// Stands in for the FIT SDK file output-stream.js.
